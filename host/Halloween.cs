using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Domacin
{
	/// <summary>The catching game's two scenes: scene 0 the menus, scene 1 the play.</summary>
	public static class Halloween
	{
		static GameObject O(string ime, GameObject roditelj = null, float x = 0f, float y = 0f, float z = 0f, bool aktivan = true)
		{
			return Scena.Objekat(ime, roditelj, x, y, z, aktivan);
		}

		/// <summary>Buttons at places of their own, each under the parent.</summary>
		static void Dugmici(GameObject roditelj, params string[] imena)
		{
			foreach (string ime in imena) Scena.Dugme(ime, roditelj);
		}

		/// <summary>Texts under the parent.</summary>
		static void Tekstovi(GameObject roditelj, params string[] imena)
		{
			foreach (string ime in imena) Scena.Tekst(ime, roditelj);
		}

		static T Skripta<T>(GameObject go) where T : MonoBehaviour, new()
		{
			T s = go.AddComponent<T>();
			Scena.Popuni(s);
			return s;
		}

		static GameObject N(string ime) { return Scena.Nadji(ime); }
		static TextMesh Tk(string ime) { return N(ime).GetComponent<TextMesh>(); }
		static Transform[] Tr(params string[] imena) { return imena.Select(i => N(i).transform).ToArray(); }

		static GameObject Zvuk(string ime, GameObject roditelj, float duzina, bool petlja = false)
		{
			return Scena.Zvuk(ime, roditelj, true, petlja, duzina, false).gameObject;
		}

		/// <summary>A button whose UI onClick runs the action, as a scene's button would be wired.</summary>
		static GameObject UiDugme(string ime, GameObject roditelj, UnityEngine.Events.UnityAction akcija)
		{
			GameObject go = Scena.Dugme(ime, roditelj);
			go.AddComponent<Button>().onClick.AddListener(akcija);
			return go;
		}

		public static void Scena0()
		{
			Scena.Nova();
			GameObject kamera = Scena.Kamera();
			O("Komunikacija").AddComponent<SkriptaZaKomunikaciju>();
			N("Komunikacija").AddComponent<ZaGameServices>();
			GameObject baner = O("GooglovBanner");
			baner.AddComponent<GooglovBannerSkripta>();
			baner.AddComponent<AdMobBannserSkripta>();
			O("GlavnaPozadina");

			// The first screen: its buttons with their front and back labels, the sign-in badge, privacy.
			GameObject prvi = O("PrviEkran");
			Dugmici(prvi, "DugmePlay", "DugmeHowTo", "DugmeLeaderBoard", "DugmeSettings", "MoreApps", "googleZnak");
			Tekstovi(N("DugmePlay"), "playIspred", "playIza");
			Tekstovi(N("DugmeHowTo"), "howtoplayIspred", "howtoplayIza");
			Tekstovi(N("DugmeLeaderBoard"), "leaderboardIspred", "leaderboardIza");
			Tekstovi(N("DugmeSettings"), "settingsIspred", "settingsIza");
			Tekstovi(N("MoreApps"), "tekstMoreApps");
			GameObject privatnost = Scena.Dugme("DugmePrivacy", prvi);
			privatnost.AddComponent<Button>();
			privatnost.AddComponent<privacy_controller>();

			// Settings: the two knobs (outside the panel, which shows and hides them), the music and
			// effects toggles with their crosses, arrows or tilt.
			O("KrugSoundSlider", null, 1.486f, 2.004326f, -5f, false).AddComponent<BoxCollider>();
			O("KrugeffectsSlider", null, 1.486f, 1.205449f, -5f, false).AddComponent<BoxCollider>();
			GameObject podesavanja = O("Settings", null, 0f, 0f, 0f, false);
			Dugmici(podesavanja, "DugmeMusic", "DugmeSoundEff", "StrelicaMode", "TiltMode", "ugasi");
			O("dImageSound", N("DugmeMusic"), 0f, 0f, 0f, false);
			O("dImageEfefct", N("DugmeSoundEff"), 0f, 0f, 0f, false);
			foreach (string m in new[] { "StrelicaMode", "TiltMode" })
			{
				O("aktivno", N(m));
				O("neaktivno", N(m));
			}
			Tekstovi(podesavanja, "tekstMusic", "tekstEffects", "tekstArrows", "tekstTilt");

			// How to play: four pages, two arrows and a close button.
			GameObject kakoSeIgra = O("HowToHolder", null, 0f, 0f, 0f, false);
			Dugmici(kakoSeIgra, "levaSrelica", "desnaStrelica", "ugasiX");
			foreach (string strana in new[] { "good", "bad", "special", "combo" }) O(strana, kakoSeIgra, 0f, 0f, 0f, false);
			Tekstovi(N("good"), "tekstGood", "tekstOpis");
			Tekstovi(N("bad"), "tekstBad");
			Tekstovi(N("special"), "tekstSpecial", "tekstSpecialOpis");
			Tekstovi(N("combo"), "tekstCombo");

			// Lives picker and, beside it, the play-mode picker.
			GameObject izbor = O("HolderChooseMode", null, 0f, 0f, 0f, false);
			Dugmici(izbor, "Dugme1life", "Dugme3lives", "Dugme5lives");
			Tekstovi(N("Dugme1life"), "life1TextIspred", "life1TextIza");
			Tekstovi(N("Dugme3lives"), "lives3TextIspred", "lives3TextIza");
			Tekstovi(N("Dugme5lives"), "lives5TextIspred", "lives5TextIza");
			Tekstovi(izbor, "tekstChooseLives");
			GameObject podholder = O("podholder", izbor);
			Dugmici(podholder, "reincarnationMode", "halooweenMode", "atheistMode", "gasi");
			Tekstovi(N("reincarnationMode"), "tekstReincarnation", "tekstReincarnationIza");
			Tekstovi(N("halooweenMode"), "tekstHalloween", "tekstHalloweenIza");
			Tekstovi(N("atheistMode"), "tekstAtheist");
			Tekstovi(podholder, "tekstPlayMode");
			O("PozadinaPlayModa", izbor, 0f, 0f, 0f, false);
			O("loader", izbor, 0f, 0f, 0f, false);
			O("PozadinaIII", izbor, 0f, 0f, 0f, false);

			// The sign-in dialog the camera's script opens.
			GameObject dijalog = O("holder", null, 0f, 0f, 0f, false);
			Dugmici(dijalog, "googleZnakDialog", "xcolider");
			Tekstovi(dijalog, "tekstSignIn");

			// Menu sounds: music and click.
			GameObject zvuci = O("ZvuciMeni");
			Scena.Zvuk("pozadinska", zvuci, false, true, 60f);
			Scena.Zvuk("zvukzaklik", zvuci, false, false, 0.2f);

			// The language screen: a language button and the sound switches, wired as UI buttons.
			GameObject jezikGo = O("Jezik");
			Jezik jezik = jezikGo.AddComponent<Jezik>();
			GameObject parser = O("Parser", jezikGo, 0f, 0f, 0f, false);
			UiDugme("DugmeEngleski", jezikGo, () => jezik.PromeniJezik("local_en"));
			UiDugme("DugmeZvukUkljuci", jezikGo, () => jezik.UkljuciZvuk(""));
			UiDugme("DugmeZvukIskljuci", jezikGo, () => jezik.IskljuciZvuk(""));
			Scena.Popuni(jezik);

			SkriptaPrvaScena prva = prvi.AddComponent<SkriptaPrvaScena>();
			prva.KruzicZaSound = N("KrugSoundSlider");
			prva.KruzicZaEffects = N("KrugeffectsSlider");
			Scena.Popuni(prva);
			Settings s = podesavanja.AddComponent<Settings>();
			s.PrvaSlika = prvi;
			s.TablaZnak = podesavanja;
			Scena.Popuni(s);
			HowToSkripta h = kakoSeIgra.AddComponent<HowToSkripta>();
			h.DugmeMoreApps = N("MoreApps").transform;
			h.pozadina = kakoSeIgra;
			h.moreappsIspred = h.moreappsIza = Tk("tekstMoreApps");
			Scena.Popuni(h);
			// PlayModeSkripta first, so that its Escape, which brings the menu's background back, runs.
			Skripta<PlayModeSkripta>(izbor);
			Skripta<ChooseMode>(izbor);

			Skripta<skriptaZaGoogle>(kamera);

			klikZvuci klik = kakoSeIgra.AddComponent<klikZvuci>();
			klik.Dugmici = Tr("levaSrelica", "desnaStrelica", "ugasiX");
			Scena.Popuni(klik);
			SkriptaZaZvuke zz = zvuci.AddComponent<SkriptaZaZvuke>();
			zz.Dugmici = Tr("DugmePlay", "DugmeHowTo", "DugmeLeaderBoard", "DugmeSettings", "MoreApps", "ugasi", "StrelicaMode", "TiltMode",
				"Dugme1life", "Dugme3lives", "Dugme5lives", "reincarnationMode", "halooweenMode", "atheistMode", "gasi");
			Scena.Popuni(zz);

			// The labels the language file fills, in the order the two parsers index its elements.
			XMLParser p0 = parser.AddComponent<XMLParser>();
			p0.Tekstovi = new[] { "playIspred", "howtoplayIspred", "leaderboardIspred", "settingsIspred", "tekstMusic", "tekstOpis",
				"tekstEffects", "tekstArrows", "tekstTilt", "life1TextIspred", "lives3TextIspred", "lives5TextIspred", "tekstChooseLives",
				"tekstReincarnation", "tekstHalloween", "tekstAtheist", "howtoplayIza" }.Select(Tk).ToArray();
			XMLParser1 p1 = parser.AddComponent<XMLParser1>();
			p1.Tekstovi = new[] { "tekstGood", "tekstReincarnationIza", "tekstHalloweenIza", "tekstBad", "leaderboardIza", "tekstPlayMode",
				"tekstSignIn", "tekstSpecialOpis", "tekstSpecial", "tekstCombo", "tekstMoreApps" }.Select(Tk).ToArray();
		}

		/// <summary>A pooled falling item: the root plays "Pada", which moves child 0 from above the screen to below the basket.</summary>
		static GameObject Padajuci(string ime)
		{
			GameObject koren = O(ime, null, 200f, 200f, 200f);
			GameObject telo = O("Telo", koren, 0f, 12f);
			GameObject slika = O("Slika", telo);
			Scena.Klipovi(koren, "Pada", 6f)["Pada"].clip.SetCurve("Telo", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0f, 12f, 6f, -14f));
			telo.AddComponent<UkljuciPartikleKadUdjeUscenu>().vrtlog = slika;
			return koren;
		}

		/// <summary>An effect Glavna instantiates, which destroys itself.</summary>
		static GameObject Efekat(string ime, bool tekst = false)
		{
			GameObject go = O(ime);
			go.AddComponent<UnistiSePosle2s>();
			if (tekst) go.AddComponent<TextMesh>();
			return Scena.Prefab(go);
		}

		public static void Scena1()
		{
			Scena.Nova();
			GameObject glavnaGo = O("Glavna");
			GameObject kamera = Scena.Kamera();
			kamera.AddComponent<NadjiCoskove>();
			O("Komunikacija").AddComponent<SkriptaZaKomunikaciju>();

			// Pools: the prefabs, the holders of waiting items, and the holders of the falling ones.
			string[] slatkisi = { "01ZvakaPref", "02BombonaPref", "03LizalicaPref", "04SladoledPref", "05CokoladaPref" };
			string[] stvorenja = { "01DjavoPref", "02VesticaPref", "03FrenkiPref", "04DuhPref" };
			string[] specijalke = { "01BombaPref", "02SvecaPref", "03PitaPref" };
			GameObject[] pSl = slatkisi.Select(Padajuci).ToArray();
			GameObject[] pSt = stvorenja.Select(Padajuci).ToArray();
			GameObject[] pSp = specijalke.Select(Padajuci).ToArray();
			pSt[1].AddComponent<Vestica>();
			// The sweets' picture turns on "Pocni" and stops on the "Prekini" the candle sends it.
			foreach (GameObject p in pSl) p.transform.GetChild(0).GetChild(0).gameObject.AddComponent<OkreciSe>();
			foreach (GameObject p in pSl.Concat(pSt).Concat(pSp)) Scena.Prefab(p);
			Transform[] hSl = slatkisi.Select(i => O("Holder" + i).transform).ToArray();
			Transform[] hSt = stvorenja.Select(i => O("Holder" + i).transform).ToArray();
			Transform[] hSp = specijalke.Select(i => O("Holder" + i).transform).ToArray();
			O("HolderZaAktivneSlatkise");
			O("HolderZaAktivnaStvorenja");
			O("HolderZaAktivneSpecijalke");
			NapraviSvegaPo20IPostavi bazen = O("Bazen").AddComponent<NapraviSvegaPo20IPostavi>();
			bazen.Slatkisi = pSl;
			bazen.Stvorenja = pSt;
			bazen.Specijalke = pSp;
			bazen.HolderiZaSlatkise = hSl;
			bazen.HolderiZaStvorenja = hSt;
			bazen.HolderiZaSpecijalke = hSp;
			bazen.primalacporuke = glavnaGo;

			// The basket with its clips, the ghost's effect over it, and the effects Glavna instantiates.
			GameObject korpa = O("korpa", null, 0f, -8.5f);
			Scena.Klipovi(korpa, "Mahanje", 0.5f, "Mahanje1", 0.5f, "TrepTrep", 0.2f, "Trepkanje", 3f);
			korpa.AddComponent<OkreciSeKorpa>();
			GameObject duh = O("Efekat_duh", korpa, 0f, 2f, 0f, false);
			duh.AddComponent<Premoscavanje>();
			O("Iskre", duh).AddComponent<DeaktivirajSePosle>();
			Efekat("partiklici");
			Efekat("slicicabum1");
			Efekat("slicicazap2");
			Efekat("TriDTextZzzzz", true);
			Efekat("TriDTextZzzzz2", true);

			// Point popups over the basket, the heart of a new life, the near-miss banner, the combo marks and banner.
			for (int i = 1; i <= 5; i++)
			{
				GameObject anim = O("PoeniAnim", O("Pojencici" + i, null, 200f, 200f, 200f));
				Scena.Klipovi(anim, "Poeni", 1f);
				Tekstovi(O("PoeniTekst", anim, 0f, 0f, 0f, false), "brpoenaText" + i, "brpoena2Text" + i);
			}
			GameObject srce = O("SrceAnim", O("zSrce", null, 200f, 200f, 200f));
			Scena.Klipovi(srce, "Srce", 1.5f);
			O("Srce", srce, 0f, 0f, 0f, false);
			GameObject nearMiss = O("NearMissAnim", O("HolderNearMiss", null, 0f, 0f, 0f, false));
			Scena.Klipovi(nearMiss, "nearmiss", 1f);
			Tekstovi(nearMiss, "brojPoenaNearMiss");
			GameObject kombo = O("KomboOznake");
			GameObject[] oznake = Enumerable.Range(0, 5).Select(i => O("Oznaka" + i, kombo, i * 1.5f)).ToArray();
			foreach (GameObject o in oznake)
				for (int j = 0; j < 5; j++) O("Slatkis" + j, o, 0f, 0f, 0f, false);
			GameObject komboAnim = O("animacija_za_kombo", null, 0f, 3f, 0f, false);
			komboAnim.AddComponent<DeaktivirajSePosle>();
			Tekstovi(komboAnim, "naslov_za_kombo", "naslov_za_kombo_pozadina", "tekst_poeni_za_kombo");
			Scena.Dugme("SlicicaZaBombu", O("HolderBombe"), -14f, 5f, false);

			// Steering arrows and the interface object the settings tell to show or hide them.
			GameObject interfejs = O("Interfejs");
			Scena.Dugme("StrelicaLevo", interfejs, -10f, -5f);
			Scena.Dugme("StrelicaDesno", interfejs, 10f, -5f);
			Skripta<StreliceLevoDesno>(interfejs);

			// Header with the pause button, lives and score; the pause menu, quit dialog and in-game settings.
			GameObject header = O("HolderHeader");
			Scena.Dugme("pauza", header);
			Tekstovi(header, "brojzivotatext", "pozitivnipoenitext", "negativnipoenitext");
			GameObject pauzaMeni = O("HolderZaPauzu", null, 0f, 0f, 0f, false);
			Dugmici(pauzaMeni, "DugmeResume", "DugmeIksic", "DugmeHome", "DugmeRestart", "DugmeSettings", "DugmeQuit", "DugmeSoundEffects", "DugmeMusic", "DugmeMoreApps");
			GameObject izlaz = O("HolderQuit", null, 0f, 0f, 0f, false);
			Dugmici(izlaz, "DugmeYes", "DugmeNo");
			Tekstovi(izlaz, "AreYouSure");
			O("KrugSoundSlider", null, 4.102462f, 1.166113f, -15.90652f, false).AddComponent<BoxCollider>();
			O("KrugeffectsSlider", null, 4.102463f, -2.603939f, -16.12792f, false).AddComponent<BoxCollider>();
			GameObject podesavanja = O("HolderSettings", null, 0f, 0f, 0f, false);
			Scena.Dugme("ugasi", podesavanja);

			// In-game sounds: each effect plays when its object is switched on; the click is played by its script.
			GameObject zvuci = O("HolderZaZvuke");
			Zvuk("ZvukEfekatGlavnaTema", zvuci, 60f, true);
			foreach (string z in new[] { "Grom", "Sat", "Witch", "Catching", "Bomba", "Duh", "Death", "GameOver", "Zivot", "Lampa", "Hit", "Zap" })
				Zvuk("ZvukEfekat" + z, zvuci, 1f);
			Scena.Zvuk("ZvukEfekatKlik", zvuci, false, false, 0.2f);
			Zvuk("ZvukZaHighScore", zvuci, 4f);

			// The end panel, with its sign-in dialog.
			GameObject kraj = O("HolderZaKraj", null, 0f, 0f, 0f, false);
			Tekstovi(O("NewHighScoreNotif", kraj, 0f, 0f, 0f, false), "HighScore", "HighScoreIza");
			Dugmici(kraj, "DugmeQuit", "DugmeRestart", "DugmeShareOnFB", "DugmeGoogleLeaderboard", "DugmeZaColiderBlock", "TempTekstZaUmroJe");
			N("TempTekstZaUmroJe").AddComponent<TextMesh>().text = "TAP TO PLAY AGAIN";
			Tekstovi(kraj, "TextScoreZaTablu", "chs");
			GameObject dijalog = O("googleDijalog", null, 0f, 0f, 0f, false);
			Dugmici(dijalog, "googleZnakDialog", "xcolider");
			googleSkripta gs = kamera.AddComponent<googleSkripta>();
			gs.holder = dijalog;
			Scena.Popuni(gs);

			// Decorations: lightning, the cat on the wall, a spinning moon.
			GameObject svetlo = O("SvetloZaMunju", O("Munja"), 0f, 0f, 0f, false);
			Scena.Klipovi(svetlo, "Munja", 0.5f);
			Skripta<MunjaSkripta>(N("Munja"));
			GameObject macka = O("MackaNaZidu", null, 12f, 6f);
			O("Oci", macka);
			O("Zmuri", macka, 0f, 0f, 0f, false);
			macka.AddComponent<MackaNaZidu>();
			O("Mesec", null, -12f, 7f).AddComponent<Sfera>();

			ZvuciUGameplayu zg = zvuci.AddComponent<ZvuciUGameplayu>();
			zg.Dugmici = Tr("DugmeResume", "DugmeIksic", "DugmeHome", "DugmeRestart", "DugmeSettings", "DugmeQuit", "DugmeYes", "DugmeNo", "pauza", "ugasi");
			Scena.Popuni(zg);
			HeaderSkripta hs = header.AddComponent<HeaderSkripta>();
			hs.pauseMenu = pauzaMeni;
			hs.KruzicZaSound = N("KrugSoundSlider");
			hs.KruzicZaEffects = N("KrugeffectsSlider");
			hs.brojZivota = Tk("brojzivotatext");
			hs.brojPoena = Tk("pozitivnipoenitext");
			Scena.Popuni(hs);
			Skripta<Pauza>(pauzaMeni);
			izlaz.AddComponent<SkriptaQuit>().HolderPauza = pauzaMeni;
			Scena.Popuni(izlaz.GetComponent<SkriptaQuit>());
			ZaHolderSettingsGlavnaScena zs = podesavanja.AddComponent<ZaHolderSettingsGlavnaScena>();
			zs.PrvaSlika = zs.pauzaMenu = zs.HolderZaPauzuGlavnaScena = pauzaMeni;
			zs.TablaZnak = podesavanja;
			zs.pozadinska = N("ZvukEfekatGlavnaTema").GetComponent<AudioSource>();
			zs.zvukzaklik = N("ZvukEfekatKlik").GetComponent<AudioSource>();
			Scena.Popuni(zs);
			SkriptaZaKraj sk = kraj.AddComponent<SkriptaZaKraj>();
			sk.DugmeQuit = kraj.transform.FindChild("DugmeQuit");
			sk.DugmeRestart = kraj.transform.FindChild("DugmeRestart");
			sk.googleDijalog = dijalog;
			sk.tekstoviZaHighscore = new[] { Tk("HighScore"), Tk("HighScoreIza") };
			Scena.Popuni(sk);
			Skripta<chsScript>(kraj);

			Glavna glavna = glavnaGo.AddComponent<Glavna>();
			glavna.HolderiZaSlatkise = hSl;
			glavna.HolderiZaStvorenja = hSt;
			glavna.HolderiZaSpecijalke = hSp;
			glavna.dugmeZaPauzu = N("pauza").transform;
			glavna.oznakeZaKombo = oznake;
			Scena.Popuni(glavna);
			GamePlay gp = glavnaGo.AddComponent<GamePlay>();
			gp.HolderiZaSlatkise = hSl;
			gp.HolderiZaStvorenja = hSt;
			gp.HolderiZaSpecijalke = hSp;
			Scena.Popuni(gp);
		}
	}
}
