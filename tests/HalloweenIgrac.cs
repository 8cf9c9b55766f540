using System;
using System.Globalization;
using System.Linq;
using Domacin;
using UnityEngine;

namespace Testovi
{
	/// <summary>A player for the catching game: steers the basket by tilt toward the falling items it wants and away from the others.</summary>
	static class HalloweenIgrac
	{
		static readonly string[] aktivni = { "HolderZaAktivneSlatkise", "HolderZaAktivnaStvorenja", "HolderZaAktivneSpecijalke" };

		/// <summary>Plays until the time runs out or the goal is met, the basket pomak units beside what it wants; true when the goal was met.</summary>
		public static bool Igraj(Igra igra, float sekunde, Func<string, bool> hvataj, Func<bool> cilj, float pomak = 0f)
		{
			for (float t = 0f; t < sekunde; t += 0.05f)
			{
				if (cilj()) return true;
				Transform korpa = GameObject.Find("korpa").transform;
				var padaju = aktivni.Select(GameObject.Find).SelectMany(h => Enumerable.Range(0, h.transform.childCount).Select(h.transform.GetChild))
					.Select(i => i.GetChild(0)).Where(i => i.position.y > -8.8f && i.position.y < 10f).OrderBy(i => i.position.y).ToList();
				float x = korpa.position.x;
				Transform meta = padaju.FirstOrDefault(i => hvataj(i.parent.name.Replace("(Clone)", "")));
				if (meta != null) x = meta.position.x + pomak;
				Transform opasno = padaju.FirstOrDefault(i => !hvataj(i.parent.name.Replace("(Clone)", "")) && i.position.y < -4f && Math.Abs(i.position.x - x) < 3.5f);
				if (opasno != null) x = opasno.position.x + (opasno.position.x > 0f ? -6f : 6f);
				float nagib = Mathf.Clamp((x - korpa.position.x) / 8f, -1f, 1f);
				igra.Izvrsi("tilt " + nagib.ToString(CultureInfo.InvariantCulture) + "\nwait 0.05");
			}
			return cilj();
		}

		public static bool Slatkis(string ime) { return new[] { "Zvaka", "Bombona", "Lizalica", "Sladoled", "Cokolada" }.Any(ime.Contains); }
		public static bool Stvorenje(string ime) { return new[] { "Djavo", "Vestica", "Frenki", "Duh" }.Any(ime.Contains); }
		public static float X(string ime) { return GameObject.Find(ime).transform.position.x; }
	}
}
