/*
 * Each test plays the math quiz through the host's command scripts, where waits are in seconds of
 * game time, and then reads the results from several places: active scene objects, `TextMesh`
 * texts, `PlayerPrefs` and the host's output lines. `Nivo1` opens level 1 and can change prefs
 * first. `Odgovori` works out the shown equation and clicks a button that does or doesn't hold its
 * result. `Zombi` and `Zvezdice` read the shared zombie list and the shown stars. The assertions
 * rest on exact time windows, so changing any wait shifts which state a later check sees.
 */
using System;
using System.Globalization;
using System.Linq;
using Domacin;
using UnityEngine;
using Xunit;

namespace Testovi
{
	/// <summary>The math quiz's round played from the first screen, and the rules they rest on.</summary>
	public class MatematikaKvizTest
	{
		/// <summary>Level 1 of difficulty 1, reached from the first screen; prefs are set once the menu has written its defaults.</summary>
		static Igra Nivo1(Action prefovi = null)
		{
			// `Pokreni` has already waited 0.1 s and checked for exceptions when it returns.
			Igra igra = Pomocno.Pokreni("matematika", "wait 0.1");
			// `prefovi` runs after the menu's defaults are written but before the level is opened,
			// so its values win over those defaults. A null leaves the defaults in place.
			if (prefovi != null) prefovi();
			// Both clicks run as one script, so the level starts right after `prefovi` has set its
			// values.
			igra.Izvrsi("click DugmePlay\nclick Nivo1");
			return igra;
		}

		/// <summary>Waits, then clicks the button that holds the right (or a wrong) answer to the shown sum.</summary>
		static void Odgovori(Igra igra, bool tacno, double cekaj = 0.6)
		{
			// The invariant culture writes 0.6 as "0.6"; some cultures would write "0,6", which
			// the wait command may not accept.
			igra.Izvrsi("wait " + cekaj.ToString(CultureInfo.InvariantCulture));
			// The equation text is split on single spaces into operand, operator and operand, so
			// d[0], d[1] and d[2] are the parts.
			string[] d = Pomocno.Tekst("jednacina").Split(' ');
			int a = int.Parse(d[0]), b = int.Parse(d[2]);
			// Any operator other than "+", "-" or "*" is treated as integer division, which
			// truncates. For example, "7 - 3" gives 4.
			int rezultat = d[1] == "+" ? a + b : d[1] == "-" ? a - b : d[1] == "*" ? a * b : a / b;
			// With `tacno` true this picks the first of buttons 1 to 3 whose text equals the
			// result; with it false, the first whose text differs. For texts "4", "5", "6" and
			// result 5, a right answer picks 2 and a wrong one picks 1. `First` throws if no
			// button fits.
			int dugme = Enumerable.Range(1, 3).First(i => (Pomocno.Tekst("rez" + i + "tekst") == rezultat.ToString()) == tacno);
			igra.Izvrsi("click rez" + dugme + "dugme");
		}

		/// <summary>
		/// This reads the static zombie list by index, so `i` must be below its count.
		/// </summary>
		static brainiacprati Zombi(int i) { return SkriptaZaZombije.zombiji[i].GetComponent<brainiacprati>(); }
		/// <summary>
		/// `Aktivan` finds only active objects, so the count is the number of stars shown, from 0
		/// to 3.
		/// </summary>
		static int Zvezdice() { return new[] { "PrvaZvezdica", "DrugaZvezdica", "TrecaZvezdica" }.Count(Pomocno.Aktivan); }

		[Fact]
		public void TacanOdgovorBodujePoBrziniIRanjavaPrvogZombijaANetacanPromasuje()
		{
			Igra igra = Nivo1();
			// The answer comes 0.1 s after the level starts, a pace worth 20 points.
			Odgovori(igra, true, 0.1);
			igra.Izvrsi("wait 1.5");
			Assert.Equal("20", Pomocno.Tekst("poeni"));
			Assert.Equal("Tacno", Pomocno.Tekst("tacnonetacno"));
			Assert.False(Zombi(0).ziv);
			// After about 1.6 s, the second zombie must lie between x 8 and 8.5.
			Assert.InRange(SkriptaZaZombije.zombiji[1].transform.position.x, 8f, 8.5f);
			// A right answer after 3.5 s adds only 3 points, taking the score from 20 to 23.
			Odgovori(igra, true, 3.5);
			igra.Izvrsi("wait 1.5");
			Assert.Equal("23", Pomocno.Tekst("poeni"));
			Assert.False(Zombi(1).ziv);

			// The equation is saved so the test can check that a new one replaces it after the
			// miss.
			string zbir = Pomocno.Tekst("jednacina");
			Odgovori(igra, false);
			Assert.Equal("NEZNALICEEEE!!!", Pomocno.Tekst("tacnonetacno"));
			igra.Izvrsi("wait 0.1");
			// The 0.1 s wait lets the projectile appear. Its `Kolizija` flag marks the shot as a
			// miss.
			Assert.False(GameObject.Find("Projektil").GetComponent<Kolizija>().tacno);
			igra.Izvrsi("wait 1.4");
			Assert.Null(GameObject.Find("Projektil"));
			Assert.True(Zombi(2).ziv);
			// The missed shot leaves the third zombie alive at full health 4, and the score stays
			// at 23.
			Assert.Equal(4, Zombi(2).health);
			Assert.Equal("23", Pomocno.Tekst("poeni"));
			igra.Izvrsi("wait 1.2");
			// 2.7 s after the wrong click, a different equation must be shown.
			Assert.NotEqual(zbir, Pomocno.Tekst("jednacina"));
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void PobedaOtkljucavaSledeciNivoCuvaZvezdiceISkorIVodiDalje()
		{
			Igra igra = Nivo1();
			// The first answer waits 0.1 s and the rest 0.6 s, each worth 20 points, so ten
			// answers make 200.
			for (int i = 0; i < 10; i++) Odgovori(igra, true, i == 0 ? 0.1 : 0.6);
			igra.Izvrsi("wait 2");
			// All zombies are dead 2 s after the last answer, but the win screen only shows up
			// within the next 3 s.
			Assert.False(Pomocno.Aktivan("YouWon"));
			Assert.All(SkriptaZaZombije.zombiji, z => Assert.False(z.GetComponent<brainiacprati>().ziv));
			igra.Izvrsi("wait 3");
			Assert.True(Pomocno.Aktivan("YouWon"));
			Assert.Equal(3, Zvezdice());
			Assert.Equal("200", Pomocno.Tekst("poeni"));
			// A win is saved three ways: `omogucen1` rises to 2, `zvezdica11` holds the 3 stars
			// and `high1` holds the 200 score.
			Assert.Equal(2, PlayerPrefs.GetInt("omogucen1"));
			Assert.Equal(3, PlayerPrefs.GetInt("zvezdica11"));
			Assert.Equal(200, PlayerPrefs.GetInt("high1"));
			igra.Izvrsi("click DugmeNextLevel\nwait 0.1");
			Assert.Equal(2, PlayerPrefs.GetInt("nivo1"));
			// "Next level" stores 2 in `nivo1` and loads scene 1 a second time.
			Assert.Equal(2, igra.Izlaz.Count(l => l == "scene 1 loaded"));
			// On level 2, zombies 8 and 9 start with health 4 and 8.
			Assert.Equal(new[] { 4, 8 }, new[] { 8, 9 }.Select(i => Zombi(i).health));
			// No Facebook login was sent, so a win posts nothing.
			Assert.DoesNotContain(igra.Izlaz, l => l.Contains(".Face("));
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void PrijavljenNaFacebookObjavljujePrelazakNivoaJednom()
		{
			// The login message goes in before the round, so wins are posted.
			Igra igra = Pomocno.Pokreni("matematika", "wait 0.1\nsend Komunikacija UlogovaoSeNaFacebook da");
			igra.Izvrsi("click DugmePlay\nclick Nivo1");
			// The first round ends with Restart and the second with Menu, so level 1 is won twice.
			for (int runda = 0; runda < 2; runda++)
			{
				for (int i = 0; i < 10; i++) Odgovori(igra, true);
				igra.Izvrsi("wait 5");
				Assert.True(Pomocno.Aktivan("YouWon"));
				igra.Izvrsi(runda == 0 ? "click DugmeRestart" : "click DugmeMenu\nwait 0.1");
				// `Assert.Single` over the whole output means the two wins together post
				// ".Face(1)" exactly once.
				Assert.Single(igra.Izlaz, l => l.EndsWith(".Face(1)"));
			}
			Assert.Equal("PLAY", Pomocno.Tekst("playIspred"));
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void ZombiKojiStigneDoIgracaNapadaVibriraIPosleSekundIPoIzgubljeno()
		{
			Igra igra = Nivo1();
			// No vibration has happened by 35.5 s, but by 35.65 s there is one.
			igra.Izvrsi("wait 35.5");
			Assert.DoesNotContain("vibrate", igra.Izlaz);
			igra.Izvrsi("wait 0.15");
			Assert.Single(igra.Izlaz, "vibrate");
			igra.Izvrsi("wait 1.4");
			// The loss screen appears between 1.55 and 1.65 s after the vibration, and time then
			// stops.
			Assert.False(Pomocno.Aktivan("YouLost"));
			igra.Izvrsi("wait 0.1");
			Assert.True(Pomocno.Aktivan("YouLost"));
			Assert.Equal(0f, Time.timeScale);

			igra.Izvrsi("click DugmeRestart\nwait 0.1");
			// Restart reloads scene 1, so its load line has now been logged twice.
			Assert.Equal(2, igra.Izlaz.Count(l => l == "scene 1 loaded"));
			// Setting `vibr` to 0 turns vibration off, so the second loss adds no "vibrate" line.
			PlayerPrefs.SetInt("vibr", 0);
			igra.Izvrsi("wait 49");
			Assert.True(Pomocno.Aktivan("YouLost"));
			Assert.Single(igra.Izlaz, "vibrate");
			igra.Izvrsi("click DugmeMenu\nwait 0.1");
			Assert.True(Pomocno.Aktivan("PrviEkran"));
			// Going back to the menu does not call `GoToPrivacy`, and it sets the time scale back
			// to 1.
			Assert.DoesNotContain(igra.Izlaz, l => l.Contains("GoToPrivacy"));
			Assert.Equal(1f, Time.timeScale);
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void PauzaDugmetomNazadEscapeomIPozadinomINastavakIIzlaz()
		{
			Igra igra = Pomocno.Pokreni("matematika", "wait 0.1");
			igra.Izvrsi("click DugmePlay\nclick Nivo1\nwait 0.1");
			// Each pair pauses and then resumes the game. The four pairs cover the pause button,
			// the back button, Escape, sending the app to the background, and three ways to close
			// the pause screen.
			foreach (string[] par in new[] { new[] { "click dugmepauza", "click DugmeResume" }, new[] { "click dugmeback", "key Escape" },
				new[] { "key Escape", "click DugmeIksic" }, new[] { "background", "click DugmeResume" } })
			{
				igra.Izvrsi(par[0]);
				Assert.True(Pomocno.Aktivan("HolderPauza"));
				Assert.Equal(0f, Time.timeScale);
				igra.Izvrsi(par[1]);
				Assert.False(Pomocno.Aktivan("HolderPauza"));
				Assert.Equal(1f, Time.timeScale);
			}
			// The quit dialog replaces the pause screen. "No" brings the pause screen back, and
			// "Yes" loads scene 0 with time running again.
			igra.Izvrsi("click dugmepauza\nclick DugmeQuit");
			Assert.True(Pomocno.Aktivan("HolderQuit"));
			Assert.False(Pomocno.Aktivan("HolderPauza"));
			igra.Izvrsi("click DugmeNo");
			Assert.True(Pomocno.Aktivan("HolderPauza"));
			Assert.False(Pomocno.Aktivan("HolderQuit"));
			igra.Izvrsi("click DugmeQuit\nclick DugmeYes\nwait 0.1");
			Assert.Equal("scene 0 loaded", igra.Izlaz.Last(l => l.StartsWith("scene")));
			Assert.Equal("PLAY", Pomocno.Tekst("playIspred"));
			Assert.Equal(1f, Time.timeScale);
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void AtlasSkriptePostavljajuUVIUklanjajuSe()
		{
			// The extra 0.1 s gives the atlas scripts a frame to run.
			Nivo1().Izvrsi("wait 0.1");
			Action<string, float[]> proveri = (ime, ocekivano) =>
			{
				GameObject go = GameObject.Find(ime);
				// The UVs are flattened into x, y pairs in vertex order and rounded to 4 places,
				// so float noise can't fail the exact comparison.
				Assert.Equal(ocekivano, go.GetComponent<MeshFilter>().mesh.uv.SelectMany(v => new[] { v.x, v.y }).Select(f => (float)Math.Round(f, 4)));
				// No `MonoBehaviour` is left, which means the script removed itself after setting
				// the UVs.
				Assert.Null(go.GetComponent<MonoBehaviour>());
			};
			proveri("Olovka", new[] { 0.25f, 0.125f, 0.375f, 0.125f, 0.25f, 0.25f, 0.375f, 0.25f });
			proveri("Lenjir", new[] { 0.25f, 0f, 0.75f, 0.25f, 0.75f, 0f, 0.25f, 0.25f });
			proveri("Sestar", new[] { 0.5f, 0f, 0.75f, 0f, 0.5f, 0.125f, 0.75f, 0.125f });
			proveri("Gumica", new[] { 0f, 0.5f, 0.25f, 0.5f, 0f, 0.6f, 0.25f, 0.6f });
		}

		[Fact]
		public void NivoOduzimanjaBezOduzimanjaIMnozenjaDajeZbirove()
		{
			Igra igra = Pomocno.Pokreni("matematika", "wait 0.1");
			// Level 20 is unlocked and both subtraction and multiplication are turned off, so only
			// sums should appear.
			PlayerPrefs.SetInt("omogucen1", 20);
			PlayerPrefs.SetInt("oduzimanje", 0);
			PlayerPrefs.SetInt("mnozenje", 0);
			// The right arrow moves to the next page of levels, where `Nivo20` can be clicked.
			igra.Izvrsi("click DugmePlay\nwait 0.1\ndown DugmeDesno\nwait 0.1\nup\nwait 1\nclick Nivo20\nwait 0.1");
			Assert.Equal(20, PlayerPrefs.GetInt("nivo1"));
			Assert.Equal("+", Pomocno.Tekst("jednacina").Split(' ')[1]);
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void ZvezdiceSuStrogePragoviANajboljiSkorIZvezdiceOstaju()
		{
			// `high1` is set before the level loads, so the level shows 90 as the best score.
			Igra igra = Nivo1(() => PlayerPrefs.SetInt("high1", 90));
			igra.Izvrsi("wait 0.1");
			Assert.Equal("90", Pomocno.Tekst("highscore"));
			// 5 answers after 1.2 s (12 points) and 5 after 1.7 s (8 points): 100, equal to the three-star mark.
			Odgovori(igra, true, 1.1);
			for (int i = 1; i < 10; i++) Odgovori(igra, true, i < 5 ? 1.7 : 2.2);
			igra.Izvrsi("wait 5");
			Assert.Equal("100", Pomocno.Tekst("poeni"));
			// A score of exactly 100 earns 2 stars, so 3 stars need more than 100. Both the stars
			// and the score are saved.
			Assert.Equal(2, Zvezdice());
			Assert.Equal(2, PlayerPrefs.GetInt("zvezdica11"));
			Assert.Equal(100, PlayerPrefs.GetInt("high1"));

			// All ten at 8 points: 80, equal to the two-star mark; the better stars and score stay stored.
			igra.Izvrsi("click DugmeRestart\nwait 0.1");
			Assert.Equal("100", Pomocno.Tekst("highscore"));
			Odgovori(igra, true, 1.6);
			for (int i = 1; i < 10; i++) Odgovori(igra, true, 2.2);
			igra.Izvrsi("wait 5");
			// A score of 80 shows 1 star, but the saved 2 stars and the 100 best score are not
			// lowered.
			Assert.Equal("80", Pomocno.Tekst("poeni"));
			Assert.Equal("100", Pomocno.Tekst("highscore"));
			Assert.Equal(1, Zvezdice());
			Assert.Equal(2, PlayerPrefs.GetInt("zvezdica11"));
			Assert.Equal(100, PlayerPrefs.GetInt("high1"));
			Pomocno.BezIzuzetaka(igra);
		}
	}
}
