using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using static Testovi.HalloweenIgrac;
using static Testovi.Pomocno;

namespace Testovi
{
	public class HalloweenTest
	{
		readonly ITestOutputHelper izlaz;
		public HalloweenTest(ITestOutputHelper izlaz) { this.izlaz = izlaz; }

		[Fact]
		public void Istrazi()
		{
			var sat = System.Diagnostics.Stopwatch.StartNew();
			var igra = Pokreni("halloween", "click DugmePlay\nclick Dugme5lives\nwait 0.5");
			int n0 = igra.Izlaz.Count;
			Igraj(igra, 120f, ime => ime[2] != 'D' && ime != "02VesticaPref" && ime != "03FrenkiPref" && ime != "01DjavoPref", () => false);
			foreach (string l in igra.Izlaz.Skip(n0).Where(l => !l.StartsWith("> "))) izlaz.WriteLine(l);
			izlaz.WriteLine(Tekst("pozitivnipoenitext") + " lives " + Tekst("brojzivotatext") + " " + sat.Elapsed);
		}
	}
}
