/*
 * Drives the catching game the way a player would, through its menus, settings, play, pause and
 * game over. Each test gets its game from Pokreni with the scene name and an opening script, then
 * sends more script lines through Izvrsi. After each step it checks active objects, saved
 * PlayerPrefs keys, on-screen texts or the bridge lines printed to Izlaz. Actual play goes to
 * HalloweenIgrac.Igraj, which tilts the basket in 0.05-second steps toward the items a predicate
 * picks, until a goal check holds or the time runs out. Every test ends with BezIzuzetaka.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Testovi.HalloweenIgrac;
using static Testovi.Pomocno;

namespace Testovi
{
	/// <summary>The catching game's jobs, one test each, run from the host as a player would.</summary>
	public class HalloweenTest
	{
		/// <summary>
		/// Opening lines that reach a running game from the main menu: Play, then the five-lives
		/// button, then half a second. Tests append more lines after the trailing newline, so it
		/// must keep ending in one.
		/// </summary>
		const string UIgru = "click DugmePlay\nclick Dugme5lives\nwait 0.5\n";

		[Fact]
		public void PrviStartUpisujePodrazumevanoJednomAMeniOtvaraSvojeEkrane()
		{
			// Sound is switched off before play, so the in-game theme and, after going home, the
			// menu music must both read volume 0. The saved zvuk flag must be 0, while prvi and
			// tezina must be 1 after this first start.
			var igra = Pokreni("halloween", "wait 0.1\nclick DugmeZvukIskljuci\n" + UIgru);
			Assert.Equal(0f, GameObject.Find("ZvukEfekatGlavnaTema").GetComponent<AudioSource>().volume);
			igra.Izvrsi("click pauza\nclick DugmeHome\nwait 0.1");
			Assert.Equal(0f, GameObject.Find("pozadinska").GetComponent<AudioSource>().volume);
			Assert.Equal(1, PlayerPrefs.GetInt("prvi"));
			Assert.Equal(1, PlayerPrefs.GetInt("tezina"));
			Assert.Equal(0, PlayerPrefs.GetInt("zvuk"));
			igra.Izvrsi("click DugmePlay");
			Assert.True(Aktivan("HolderChooseMode") && !Aktivan("PrviEkran"));
			igra.Izvrsi("key Escape");
			Assert.True(Aktivan("GlavnaPozadina"));
			igra.Izvrsi("click DugmeHowTo");
			Assert.True(Aktivan("HowToHolder") && !Aktivan("PrviEkran"));
			// The first leaderboard click, made before any sign-in, must open the holder dialog
			// and hide the googleZnak button.
			igra.Izvrsi("click ugasiX\nclick DugmeLeaderBoard");
			Assert.True(Aktivan("holder") && !Aktivan("googleZnak"));
			// The leaderboard is clicked again only after the sign-in message is sent, and that
			// second click must reach the bridge as PrikaziLeaderbord(7).
			igra.Izvrsi("click xcolider\nsend Komunikacija UlogovaoSeNaGoogle x\nclick DugmeLeaderBoard\nclick MoreApps\nclick DugmeSettings");
			Assert.Contains("android: com.unity3d.player.UnityPlayer.currentActivity.PrikaziLeaderbord(7)", igra.Izlaz);
			Assert.Contains("android: com.unity3d.player.UnityPlayer.currentActivity.MoreApps()", igra.Izlaz);
			Assert.True(Aktivan("Settings") && Aktivan("PrviEkran"));
			// Escape on the main menu must leave quit as the very last output line.
			igra.Izvrsi("key Escape");
			Assert.Equal("quit", igra.Izlaz.Last());
			BezIzuzetaka(igra);
		}

		[Fact]
		public void ZivotiIModoviCuvajuModIUcitavajuIgruAUcitavacSamoPrviPut()
		{
			// The first halooweenMode pick is left with Escape, and the mode is picked again after
			// 3 seconds. The loader must be showing then, with podholder hidden.
			var igra = Pokreni("halloween", "click DugmePlay\nclick halooweenMode\nwait 1\nkey Escape\nwait 3\nclick DugmePlay\nclick halooweenMode");
			Assert.True(Aktivan("loader") && !Aktivan("podholder"));
			// After 3.1 more seconds, level 1 must be loaded with mode 3 saved.
			igra.Izvrsi("wait 3.1");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(3, PlayerPrefs.GetInt("mode"));
			// A later entry into a mode goes straight to its background, PozadinaIII, without the
			// loader.
			igra.Izvrsi("click pauza\nclick DugmeHome\nclick DugmePlay\nclick atheistMode");
			Assert.True(Aktivan("PozadinaIII") && !Aktivan("loader"));
			// Choosing one life must save mode 1 and show 1 in the lives text.
			igra.Izvrsi("wait 0.1\nclick pauza\nclick DugmeHome\nclick DugmePlay\nclick Dugme1life\nwait 0.1");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(1, PlayerPrefs.GetInt("mode"));
			Assert.Equal("1", Tekst("brojzivotatext"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void UputstvoListaCetiriStraneIZatvaraSe()
		{
			var igra = Pokreni("halloween", "click DugmeHowTo");
			Assert.True(Aktivan("good") && !Aktivan("levaSrelica"));
			// Two right-arrow clicks go from the good page to the special page. A third reaches
			// combo, the last page, where the right arrow is hidden.
			igra.Izvrsi("click desnaStrelica\nclick desnaStrelica");
			Assert.True(Aktivan("special") && !Aktivan("good"));
			igra.Izvrsi("click desnaStrelica");
			Assert.True(Aktivan("combo") && !Aktivan("desnaStrelica"));
			igra.Izvrsi("click levaSrelica");
			Assert.True(Aktivan("special"));
			igra.Izvrsi("click ugasiX");
			Assert.True(Aktivan("PrviEkran") && Aktivan("GlavnaPozadina") && !Aktivan("HowToHolder"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void PodesavanjaPodizuJacinuIBirajuStreliceKojeSeVideUIgri()
		{
			// The slider drags are measured in script units: drag 1 on the music knob must land
			// music between 0.7 and 0.8, and drag 1.5 on effects between 0.8 and 0.9.
			var igra = Pokreni("halloween", "wait 0.1\nclick DugmeSettings\ndown KrugSoundSlider\ndrag 1\nup\ndown KrugeffectsSlider\ndrag 1.5\nup\nclick StrelicaMode");
			Assert.InRange(PlayerPrefs.GetFloat("music"), 0.7f, 0.8f);
			Assert.InRange(PlayerPrefs.GetFloat("effects"), 0.8f, 0.9f);
			// A drag of -8 goes past the end of the track, so music must sit at its floor, checked
			// as at most 0.01.
			igra.Izvrsi("down KrugSoundSlider\ndrag -8\nup");
			Assert.InRange(PlayerPrefs.GetFloat("music"), 0f, 0.01f);
			Assert.Equal(1, PlayerPrefs.GetInt("nastrelice"));
			Assert.True(GameObject.Find("StrelicaMode").transform.FindChild("aktivno").gameObject.activeSelf);
			igra.Izvrsi("click ugasi\n" + UIgru);
			Assert.True(Aktivan("StrelicaLevo") && Aktivan("StrelicaDesno"));
			float x = X("korpa");
			// With arrow controls chosen, touching the right arrow for 0.5 s must move the basket
			// more than 3 units right.
			igra.Izvrsi("touch StrelicaDesno 0.5\nwait 0.1");
			Assert.True(X("korpa") > x + 3f);
			x = X("korpa");
			// With no touch, the basket must stay exactly where it was over a whole second, since
			// this is an equality check and not a range.
			igra.Izvrsi("wait 1");
			Assert.Equal(x, X("korpa"));
			// Picking tilt control again from the menu's settings must clear the nastrelice flag.
			igra.Izvrsi("click pauza\nclick DugmeHome\nclick DugmeSettings\nclick TiltMode");
			Assert.Equal(0, PlayerPrefs.GetInt("nastrelice"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void JezikPuniTekstoveIzDatotekeAZvukSeGasiIPali()
		{
			// Choosing English must save local_en and fill the menu and how-to texts with the
			// English strings checked below.
			var igra = Pokreni("halloween", "click DugmeEngleski\nwait 0.1");
			Assert.Equal("local_en", PlayerPrefs.GetString("jezik"));
			Assert.Equal("PLAY", Tekst("playIspred"));
			Assert.Equal("SETTINGS", Tekst("settingsIspred"));
			Assert.Equal("HOW TO PLAY", Tekst("howtoplayIza"));
			igra.Izvrsi("click DugmeHowTo");
			Assert.Equal("GOOD", Tekst("tekstGood"));
			Assert.Equal("Catch the sweets,\ndodge the creatures\nand keep your lives!", Tekst("tekstOpis"));
			// Sound off must zero the menu music and the zvuk flag. Sound on must give the click
			// sound full volume, and the key checked afterwards is music.
			igra.Izvrsi("click ugasiX\nclick DugmeZvukIskljuci");
			Assert.Equal(0f, GameObject.Find("pozadinska").GetComponent<AudioSource>().volume);
			Assert.Equal(0, PlayerPrefs.GetInt("zvuk"));
			igra.Izvrsi("click DugmeZvukUkljuci");
			Assert.Equal(1f, GameObject.Find("zvukzaklik").GetComponent<AudioSource>().volume);
			Assert.Equal(1, PlayerPrefs.GetInt("music"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void PrijavaRangListaPrivatnostIBanerZovuMost()
		{
			// Of the four clicks made before the sign-in message, exactly two must print
			// LogujSeNaGoogle. After the message, both the sign-in button and the holder dialog
			// must be hidden.
			var igra = Pokreni("halloween", "wait 0.1\nclick googleZnak\nclick DugmePrivacy\nclick DugmeLeaderBoard\nclick googleZnakDialog\nsend Komunikacija UlogovaoSeNaGoogle x");
			string a = "android: com.unity3d.player.UnityPlayer.currentActivity.";
			Assert.Equal(2, igra.Izlaz.Count(l => l == a + "LogujSeNaGoogle()"));
			Assert.Contains(a + "GoToPrivacy()", igra.Izlaz);
			Assert.False(Aktivan("googleZnak") || Aktivan("holder"));
			Assert.Equal(1, PlayerPrefs.GetInt("logovannagoogle"));
			// Pausing a running game must make showAd the last bridge line, with hideAd printed
			// earlier and the eclipse ads call made.
			igra.Izvrsi(UIgru + "click pauza");
			Assert.Equal("android: com.googlovbaner.plugin.playads.showAd()", igra.Izlaz.Last());
			Assert.Contains("android: com.googlovbaner.plugin.playads.hideAd()", igra.Izlaz);
			Assert.Contains(a + "ObustaviReklameUEklipsu()", igra.Izlaz);
			BezIzuzetaka(igra);
		}

		[Fact]
		public void HvatanjeSlatkisaDajePoeneKomboISpecijalke()
		{
			var igra = Pokreni("halloween", UIgru, 7);
			// Catching only sweets for up to 15 s, which is 300 steps of 0.05 s, must bring up the
			// combo animation and its title.
			Assert.True(Igraj(igra, 15f, Slatkis, () => Aktivan("animacija_za_kombo")));
			Assert.Contains("COMBO!!!", Tekst("naslov_za_kombo"));
			Assert.StartsWith("+", Tekst("brpoenaText1"));
			Assert.NotEqual("0", Tekst("pozitivnipoenitext"));
			// Every item that is not a creature counts as wanted from here on, so the basket also
			// goes after the specials.
			System.Func<string, bool> dobro = ime => !Stvorenje(ime);
			Assert.True(Igraj(igra, 10f, dobro, () => Aktivan("SlicicaZaBombu")));
			Transform stvorenja = GameObject.Find("HolderZaAktivnaStvorenja").transform;
			// This waits until a creature is active and has fallen below y 9, so the bomb has
			// something to clear.
			Assert.True(Igraj(igra, 5f, dobro, () => stvorenja.childCount > 0 && stvorenja.GetChild(0).GetChild(0).position.y < 9f));
			int poeni = int.Parse(Tekst("pozitivnipoenitext"));
			// A bomb click must empty the active creatures within 0.25 s and raise the points
			// text.
			igra.Izvrsi("click SlicicaZaBombu\nwait 0.25");
			Assert.Equal(0, stvorenja.childCount);
			Assert.True(int.Parse(Tekst("pozitivnipoenitext")) > poeni);
			// The basket's Mahanje animation must be playing right after the bomb and stopped
			// within a second.
			AnimationState mahanje = GameObject.Find("korpa").GetComponent<Animation>()["Mahanje"];
			Assert.True(mahanje.enabled);
			igra.Izvrsi("wait 1");
			Assert.False(mahanje.enabled);
			// Catching the lamp special must bring up its effect, slicicazap2. Catching the life
			// special must raise the lives by exactly one, for example from 5 to 6.
			Assert.True(Igraj(igra, 12f, dobro, () => Aktivan("ZvukEfekatLampa")));
			Assert.True(Aktivan("slicicazap2(Clone)"));
			string zivoti = Tekst("brojzivotatext");
			Assert.True(Igraj(igra, 12f, dobro, () => Aktivan("ZvukEfekatZivot")));
			Assert.Equal(int.Parse(zivoti) + 1, int.Parse(Tekst("brojzivotatext")));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void BliskiPromasajDajePoeneStvorenjeOduzimaZivotADuhObrceKontrole()
		{
			var igra = Pokreni("halloween", UIgru);
			// With pomak 3.3, the basket aims 3.3 units beside each devil or Frankenstein, so they
			// fall close by without being caught. That must show a near-miss bonus while the lives
			// stay at 5.
			Assert.True(Igraj(igra, 20f, ime => ime == "01DjavoPref" || ime == "03FrenkiPref", () => Aktivan("HolderNearMiss"), 3.3f));
			Assert.StartsWith("+", Tekst("brojPoenaNearMiss"));
			Assert.Equal("5", Tekst("brojzivotatext"));
			// The same two creatures are then caught outright until the lives read 4. The hit's
			// particles must sit at y -8.5 after 0.2 s.
			Assert.True(Igraj(igra, 20f, ime => ime == "01DjavoPref" || ime == "03FrenkiPref", () => Tekst("brojzivotatext") == "4"));
			igra.Izvrsi("wait 0.2");
			Assert.Equal(-8.5f, GameObject.Find("partiklici(Clone)").transform.position.y);
			Assert.True(Igraj(igra, 30f, ime => ime == "04DuhPref", () => Aktivan("Efekat_duh")));
			float x = X("korpa");
			// The tilt points the same way the basket already sits: at x 2 the tilt is +0.3. The
			// check expects it to end below 0 all the same, since the ghost reverses the controls.
			igra.Izvrsi("tilt " + (x > 0 ? "0.3" : "-0.3") + "\nwait 0.2");
			Assert.True(x > 0 ? X("korpa") < x - 2f : X("korpa") > x + 2f);
			// Five seconds of catching nothing must outlast the ghost effect.
			Igraj(igra, 5f, ime => false, () => false);
			Assert.False(Aktivan("Efekat_duh"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void PauzaDugmetomEscapeomIPozadinomSaNastavkomPodesavanjimaIIzlaskom()
		{
			var igra = Pokreni("halloween", UIgru + "click pauza");
			Assert.True(Aktivan("HolderZaPauzu"));
			// The pause button must stop time; resuming must restore a time scale of 1.
			Assert.Equal(0f, Time.timeScale);
			igra.Izvrsi("click DugmeSettings");
			Assert.True(Aktivan("HolderSettings") && Aktivan("KrugSoundSlider") && !Aktivan("HolderZaPauzu"));
			igra.Izvrsi("click ugasi\nclick DugmeResume");
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Aktivan("HolderZaPauzu"));
			// Going to the background must pause the game, and Escape must then resume it.
			igra.Izvrsi("background");
			Assert.True(Aktivan("HolderZaPauzu"));
			igra.Izvrsi("key Escape");
			Assert.False(Aktivan("HolderZaPauzu"));
			// Escape pauses again, and Quit followed by No must close the quit dialog and stay on
			// the pause screen.
			igra.Izvrsi("key Escape\nclick DugmeQuit\nclick DugmeNo");
			Assert.True(Aktivan("HolderZaPauzu") && !Aktivan("HolderQuit"));
			// Restart from pause must run time again and reset the game to 5 lives.
			igra.Izvrsi("click DugmeRestart\nwait 0.1");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("5", Tekst("brojzivotatext"));
			// Quitting with Yes must return to level 0 with time running.
			igra.Izvrsi("click pauza\nclick DugmeQuit\nclick DugmeYes\nwait 0.1");
			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(1f, Time.timeScale);
			BezIzuzetaka(igra);
		}

		[Fact]
		public void KrajIgrePamtiRekordPoModuIPloceRade()
		{
			var igra = Pokreni("halloween", "click DugmePlay\nclick Dugme1life\nwait 0.5");
			// With one life, catching creatures ends the game. The saved highscore1 must equal
			// trenutniskor, and the game-over text chs must show that score.
			Assert.True(Igraj(igra, 20f, Stvorenje, () => Aktivan("HolderZaKraj")));
			Assert.True(PlayerPrefs.HasKey("highscore1"));
			Assert.Equal(PlayerPrefs.GetInt("highscore1"), PlayerPrefs.GetInt("trenutniskor"));
			Assert.Equal(PlayerPrefs.GetInt("trenutniskor").ToString(), Tekst("chs"));
			// A short wait after game over must show the new-record notice and its sound.
			igra.Izvrsi("tilt 0\nwait 0.1");
			Assert.True(Aktivan("NewHighScoreNotif") && Aktivan("ZvukZaHighScore"));
			// After 3 s, the interstitial must have been requested, and sharing must pass the
			// current score to the bridge. The leaderboard click must open googleDijalog, since no
			// sign-in happened in this run.
			igra.Izvrsi("wait 3\nclick DugmeShareOnFB\nclick DugmeGoogleLeaderboard");
			string a = "android: com.unity3d.player.UnityPlayer.currentActivity.";
			Assert.Contains(a + "podigniOglas(\"gameoverinterstitial\")", igra.Izlaz);
			Assert.Contains(a + "ShareujNaface(" + PlayerPrefs.GetInt("trenutniskor") + ")", igra.Izlaz);
			Assert.True(Aktivan("googleDijalog"));
			igra.Izvrsi("click xcolider\nclick DugmeRestart\nwait 0.1");
			Assert.False(Aktivan("HolderZaKraj"));
			Assert.Equal("1", Tekst("brojzivotatext"));
			Assert.True(Igraj(igra, 20f, Stvorenje, () => Aktivan("HolderZaKraj")));
			// After a second game over, the game reached through TempTekstZaUmroJe must score
			// again, which is seen when the points text leaves 0.
			igra.Izvrsi("tilt 0\nclick TempTekstZaUmroJe\nwait 0.1");
			Assert.True(Igraj(igra, 20f, Slatkis, () => Tekst("pozitivnipoenitext") != "0"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void ZvuciJacinaSaKlizacaKlikUMenijuIPauziISatIVesticaUIgri()
		{
			var igra = Pokreni("halloween", "wait 0.1\nclick DugmeSettings");
			// Opening settings must play the menu click sound. In the pause screen it must be the
			// game's own click sound.
			Assert.True(GameObject.Find("zvukzaklik").GetComponent<AudioSource>().isPlaying);
			igra.Izvrsi("down KrugSoundSlider\ndrag 1\nup\nclick ugasi\n" + UIgru + "click pauza");
			Assert.True(GameObject.Find("ZvukEfekatKlik").GetComponent<AudioSource>().isPlaying);
			igra.Izvrsi("click DugmeHome\nwait 0.1");
			// Back on the menu, the music's volume must equal the saved music value set by the
			// drag.
			Assert.Equal(PlayerPrefs.GetFloat("music"), GameObject.Find("pozadinska").GetComponent<AudioSource>().volume);
			// At 10.6 s into play, the clock sound must be on but not the witch. After 26 s more,
			// 36.6 s in all, the witch sound must be on too.
			igra.Izvrsi(UIgru + "wait 10.6");
			Assert.True(Aktivan("ZvukEfekatGlavnaTema") && Aktivan("ZvukEfekatSat") && !Aktivan("ZvukEfekatWitch"));
			igra.Izvrsi("wait 26");
			Assert.True(Aktivan("ZvukEfekatWitch"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void UkrasiLeteMigajuSevajuIGaseSe()
		{
			var igra = Pokreni("halloween", UIgru, 7);
			float mesec = GameObject.Find("Mesec").transform.eulerAngles.y;
			Animation korpa = GameObject.Find("korpa").GetComponent<Animation>();
			bool trepnula = false, mahala = false, leti = false, macka = false, munja = false, grom = false, kombo = false, skrivenKombo = false, efekat = false, unisten = false;
			Transform aktivna = GameObject.Find("HolderZaAktivnaStvorenja").transform, vestica = null;
			float vx = 0f;
			// The goal check always returns false, so all 32 s are played while it samples each
			// step. Items that are not creatures are wanted, and any bomb that shows is clicked.
			Igraj(igra, 32f, ime => !Stvorenje(ime), () =>
			{
				// This compares the witch with its x from the previous step before the witch is
				// looked up again, so leti only turns true once a witch still under the active
				// holder has moved.
				if (vestica != null && vestica.parent == aktivna) leti |= vestica.position.x != vx;
				vestica = Enumerable.Range(0, aktivna.childCount).Select(aktivna.GetChild).FirstOrDefault(d => d.name == "02VesticaPref(Clone)");
				vx = vestica == null ? 0f : vestica.position.x;
				trepnula |= korpa["TrepTrep"].enabled;
				mahala |= korpa["Mahanje"].enabled;
				macka |= Aktivan("Zmuri");
				munja |= Aktivan("SvetloZaMunju");
				grom |= Aktivan("ZvukEfekatGrom");
				// Each hidden or destroyed flag is updated before the flag it depends on. So the
				// combo or effect has to be seen in an earlier step and gone in a later one, not
				// both at once.
				skrivenKombo |= kombo && !Aktivan("animacija_za_kombo");
				kombo |= Aktivan("animacija_za_kombo");
				if (Aktivan("SlicicaZaBombu")) igra.Izvrsi("click SlicicaZaBombu");
				unisten |= efekat && !Aktivan("slicicazap2(Clone)") && !Aktivan("slicicabum1(Clone)");
				efekat |= Aktivan("slicicazap2(Clone)") || Aktivan("slicicabum1(Clone)");
				return false;
			});
			Assert.True(trepnula && mahala && leti && macka && munja && grom && skrivenKombo && unisten);
			// The moon's y angle must differ from its value at the start of play.
			Assert.NotEqual(mesec, GameObject.Find("Mesec").transform.eulerAngles.y);
			BezIzuzetaka(igra);
		}

		[Fact]
		public void PosleNastavkaINoveIgreKorpaSeOpetKrece()
		{
			// After a pause and resume, a 0.3 tilt held for 0.3 s must carry the basket past x 3.
			var igra = Pokreni("halloween", UIgru + "click pauza\nclick DugmeResume\ntilt 0.3\nwait 0.3");
			Assert.True(X("korpa") > 3f);
			// The same must hold in a new game started from home with the opposite tilt, and after
			// pausing and resuming with Escape twice.
			igra.Izvrsi("tilt 0\nkey Escape\nclick DugmeHome\n" + UIgru + "tilt -0.3\nwait 0.3");
			Assert.True(X("korpa") < -3f);
			igra.Izvrsi("tilt 0\nkey Escape\nkey Escape\ntilt 0.3\nwait 0.6");
			Assert.True(X("korpa") > 3f);
			BezIzuzetaka(igra);
		}

		[Fact]
		public void KlizaciUPauziPodesavajuJacinuMuzikeIEfekata()
		{
			// A music drag of 2 in the pause screen must give 0.72 to 0.74, and an effects drag of
			// -2 must give 0.24 to 0.26. The theme's volume must follow the saved music value.
			var igra = Pokreni("halloween", UIgru + "click pauza\nclick DugmeSettings\ndown KrugSoundSlider\ndrag 2\nup\ndown KrugeffectsSlider\ndrag -2\nup");
			Assert.InRange(PlayerPrefs.GetFloat("music"), 0.72f, 0.74f);
			Assert.InRange(PlayerPrefs.GetFloat("effects"), 0.24f, 0.26f);
			Assert.Equal(PlayerPrefs.GetFloat("music"), GameObject.Find("ZvukEfekatGlavnaTema").GetComponent<AudioSource>().volume);
			float x = X("KrugSoundSlider");
			// Reopening settings and dragging effects by -9 must leave the music knob exactly
			// where it was, with effects pinned at 0.
			igra.Izvrsi("click ugasi\nclick DugmeSettings\ndown KrugeffectsSlider\ndrag -9\nup");
			Assert.Equal(x, X("KrugSoundSlider"));
			Assert.Equal(0f, PlayerPrefs.GetFloat("effects"));
			BezIzuzetaka(igra);
		}

		[Fact]
		public void IzlazakIzIgreBezIzabranogJezikaVracaMeniNaEngleskom()
		{
			// Quitting to the menu when no language has ever been chosen must show the menu texts
			// in English.
			var igra = Pokreni("halloween", UIgru + "click pauza\nclick DugmeQuit\nclick DugmeYes\nwait 0.1");
			Assert.Equal("PLAY", Tekst("playIspred"));
			Assert.Equal("MORE APPS", Tekst("tekstMoreApps"));
			BezIzuzetaka(igra);
		}
	}
}
