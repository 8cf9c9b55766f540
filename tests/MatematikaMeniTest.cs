/*
 * The tests drive the menu with host commands and read each level button's children and
 * `PlayerPrefs` to check locks, stars, sound toggles, saved level choice and page scrolling.
 * `Zakljucan` treats a level as locked when its padlock child is active. `Zvezdica` counts the
 * visible stars.
 */
using System.Linq;
using Domacin;
using UnityEngine;
using Xunit;

namespace Testovi
{
	/// <summary>The math quiz's menu: the sound toggles and the level picker, and the way from the first screen into a round.</summary>
	public class MatematikaMeniTest
	{
		/// <summary>
		/// `GameObject.Find` needs the level button to be active, or `FindChild` is called on null.
		/// </summary>
		static bool Zakljucan(int nivo) { return GameObject.Find("Nivo" + nivo).transform.FindChild("Katanac").gameObject.activeSelf; }

		static int Zvezdica(int nivo)
		{
			Transform zvezdice = GameObject.Find("Nivo" + nivo).transform.FindChild("Zvezdice");
			// If the star holder itself is inactive, the count is 0 whatever state its children
			// are in.
			return Enumerable.Range(0, 3).Count(i => zvezdice.gameObject.activeSelf && zvezdice.GetChild(i).gameObject.activeSelf);
		}

		[Fact]
		public void PlayVodiUIzborNivoaAPrviNivoUKvizSaZbiromITriOdgovora()
		{
			// "show HolderZaTablu" prints the board's texts into the output, one quoted text per
			// line.
			Igra igra = Pomocno.Pokreni("matematika", "click DugmePlay\nclick Nivo1\nwait 0.1\nshow HolderZaTablu");
			Assert.Contains("scene 1 loaded", igra.Izlaz);
			// `Single` needs exactly one output line that mentions the equation; the text between
			// its first pair of quotes is the equation.
			string[] zbir = igra.Izlaz.Single(l => l.Contains("jednacina")).Split('"')[1].Split(' ');
			Assert.Equal("+", zbir[1]);
			string[] odgovori = igra.Izlaz.Where(l => l.Contains("tekst ")).Select(l => l.Split('"')[1]).ToArray();
			// The three answers must all differ, and one of them must be the sum.
			Assert.Equal(3, odgovori.Distinct().Count());
			Assert.Contains((int.Parse(zbir[0]) + int.Parse(zbir[2])).ToString(), odgovori);
		}

		[Fact]
		public void KrsticiZvukaIIzborNivoaSaKatancimaIZvezdicamaAOtvorenNivoSeCuvaIUcitava()
		{
			Pomocno.Pokreni("matematika", "click DugmePlay\nwait 0.1");
			Assert.False(Zakljucan(1));
			Assert.True(Zakljucan(2));
			// Back leaves the level picker and returns to the first screen.
			Pomocno.Pokreni("matematika", "click DugmePlay\nwait 0.1\nclick DugmeBack");
			Assert.NotNull(GameObject.Find("PrviEkran"));
			Assert.Null(GameObject.Find("HolderChooseMode"));

			Igra igra = Pomocno.Pokreni("matematika", "wait 0.1\nclick DugmeSettings\nclick DugmeMuzika\nclick DugmeZvuk");
			// Each click shows a cross and sets the matching audio volume to 0.
			Assert.True(Pomocno.Aktivan("IksicMusic") && Pomocno.Aktivan("IksicSoundEffects"));
			Assert.Equal(0f, GameObject.Find("pozadinska").GetComponent<AudioSource>().volume);
			Assert.Equal(0f, GameObject.Find("zvukzaOlovku1").GetComponent<AudioSource>().volume);
			igra.Izvrsi("click DugmeMuzika");
			Assert.False(Pomocno.Aktivan("IksicMusic"));
			// Clicking music a second time removes its cross and stores 1 in `music`.
			Assert.Equal(1, PlayerPrefs.GetInt("music"));
			// `omogucen1` at 3 opens levels 1 to 3, and the star keys give 3 and 1 stars to levels
			// 1 and 2.
			PlayerPrefs.SetInt("omogucen1", 3);
			PlayerPrefs.SetInt("zvezdica11", 3);
			PlayerPrefs.SetInt("zvezdica12", 1);
			igra.Izvrsi("click DugmePlay\nwait 0.1");
			Assert.Equal(new[] { false, false, false, true }, new[] { 1, 2, 3, 4 }.Select(Zakljucan));
			Assert.Equal(new[] { 3, 1, 0, 0 }, new[] { 1, 2, 3, 4 }.Select(Zvezdica));
			// The click on locked level 4 loads nothing. Level 2 loads scene 1 once and stores 2
			// in `nivo1`.
			igra.Izvrsi("click Nivo4\nclick Nivo2");
			Assert.Equal(2, PlayerPrefs.GetInt("nivo1"));
			Assert.Single(igra.Izlaz, "scene 1 loaded");
			Pomocno.BezIzuzetaka(igra);
		}

		[Fact]
		public void PrevlacenjeIStreliceListajuStraniceASwipeSePrijavljuje()
		{
			Igra igra = Pomocno.Pokreni("matematika", "click DugmePlay\nwait 0.1\ndown HolderNivoi\ndrag -8\nup\nwait 4");
			Transform nivoi = GameObject.Find("HolderNivoi").transform;
			// A drag of -8 followed by 4 s of settling moves the level holder one page, to x -20.
			// The arrows step 20 each way.
			Assert.Equal(-20f, nivoi.position.x, 2);
			igra.Izvrsi("down DugmeDesno\nwait 0.1\nup\nwait 1");
			Assert.Equal(-40f, nivoi.position.x, 2);
			igra.Izvrsi("down DugmeLevo\nwait 0.1\nup\nwait 1");
			Assert.Equal(-20f, nivoi.position.x, 2);
			igra.Izvrsi("down HolderNivoi\ndrag 3\nup\nwait 4");
			// A drag of 3 scrolls back to the first page.
			Assert.Equal(0f, nivoi.position.x, 2);
			igra.Izvrsi("swipe HolderNivoi -300 0.2\nwait 4");
			Assert.Equal("S W I P E : Left", Pomocno.Tekst("tekst"));
			Pomocno.BezIzuzetaka(igra);

			// A drag that starts on a lock and ends on the first level opens nothing.
			igra = Pomocno.Pokreni("matematika", "click DugmePlay\nwait 0.1\ndown Nivo2\ndrag -8\nup");
			// Scene 1 is never loaded in this case.
			Assert.DoesNotContain("scene 1 loaded", igra.Izlaz);
		}
	}
}
