using System.Linq;
using Domacin;
using UnityEngine;
using Xunit;

// The engine's state is global, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testovi
{
	static class Pomocno
	{
		/// <summary>Starts the program in the host, runs the commands, and checks that no script threw.</summary>
		public static Igra Pokreni(string program, string komande = "", int seme = 1)
		{
			Igra igra = new Igra(program, seme);
			igra.Izvrsi(komande);
			BezIzuzetaka(igra);
			return igra;
		}

		public static void BezIzuzetaka(Igra igra)
		{
			Assert.DoesNotContain(igra.Izlaz, l => l.StartsWith("exception:") || l.StartsWith("error:"));
		}

		public static bool Aktivan(string ime) { return GameObject.Find(ime) != null; }

		public static string Tekst(string ime) { return GameObject.Find(ime).GetComponent<TextMesh>().text; }
	}
}
