using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Domacin
{
	/// <summary>The math quiz's two scenes.</summary>
	public static class Matematika
	{
		/// <summary>The menu: first screen, settings, how to play, language, and the level picker.</summary>
		public static void Scena0()
		{
			Scena.Nova();
			skriptaZaGoogle google = Scena.Kamera().AddComponent<skriptaZaGoogle>();
			Scena.Objekat("Komunikacija").AddComponent<SkriptaZaKomunikaciju>();
			Scena.Objekat("GooglovBanner").AddComponent<GooglovBannerSkripta>();
			Scena.Objekat("GlavnaPozadina", null, 0f, 0f, 10f);

			GameObject prvi = Scena.Objekat("PrviEkran");
			SkriptaPrvaScena meni = prvi.AddComponent<SkriptaPrvaScena>();
			GameObject privatnost = Scena.Dugme("DugmePrivacy", prvi);
			privatnost.AddComponent<Button>();
			privatnost.AddComponent<privacy_controller>();
			GameObject holder = Scena.Objekat("holder", null, 0f, 0f, 0f, false);
			Scena.Dugme("googleZnakDialog", holder);
			Scena.Dugme("xcolider", holder);

			// Settings: the sound toggles with their crosses, the knobs, and the button that chooses a language.
			GameObject settings = Scena.Objekat("Settings", null, 0f, 0f, 0f, false);
			Scena.Objekat("KruzicZaSound", settings, 4.1f, 1.17f, 0f, false);
			Scena.Objekat("KruzicZaEffects", settings, 4.1f, -2.6f, 0f, false);
			Scena.Objekat("IksicMusic", Scena.Dugme("DugmeMuzika", settings));
			Scena.Objekat("IksicSoundEffects", Scena.Dugme("DugmeZvuk", settings));
			GameObject engleski = Scena.Dugme("JezikEngleski", settings);

			GameObject zvuci = Scena.Objekat("Zvuci");
			SkriptaZaZvukeGlavna zvuk = zvuci.AddComponent<SkriptaZaZvukeGlavna>();
			Scena.Zvuk("pozadinska", zvuci, false, true, 60f);

			// The language screen: Jezik saves the choice and wakes its Parser, which fills the menu texts.
			GameObject jezikGo = Scena.Objekat("Jezik");
			Jezik jezik = jezikGo.AddComponent<Jezik>();
			engleski.AddComponent<Button>().onClick.AddListener(() => jezik.PromeniJezik("local_en"));
			XMLParser parser = Scena.Objekat("Parser", jezikGo, 0f, 0f, 0f, false).AddComponent<XMLParser>();

			GameObject howTo = Scena.Objekat("HowToHolder", null, 0f, 0f, 0f, false);
			HowToSkripta uputstvo = howTo.AddComponent<HowToSkripta>();
			foreach (string strana in new[] { "pozadina", "good", "bad", "special", "combo" })
				Scena.Objekat(strana, howTo);

			// The level picker: 30 levels on three pages of HolderNivoi, each with a lock and three stars.
			GameObject izbor = Scena.Objekat("HolderChooseMode", null, 0f, 0f, 0f, false);
			SwipeSkripta swipe = izbor.AddComponent<SwipeSkripta>();
			SwipeDetector detektor = izbor.AddComponent<SwipeDetector>();
			GameObject holderNivoi = Scena.Objekat("HolderNivoi", izbor, 0f, -1.32f);
			BoxCollider prevlacenje = holderNivoi.AddComponent<BoxCollider>();
			prevlacenje.size = new Vector3(100f, 8f, 1f);
			prevlacenje.center = new Vector3(0f, 0f, 1f);
			for (int i = 0; i < 30; i++)
			{
				GameObject nivo = Scena.Dugme("Nivo" + (i + 1), holderNivoi, 20f * (i / 10) - 6f + 3f * (i % 5), 1.5f - 3f * (i % 10 / 5));
				Scena.Tekst("broj", nivo, (i + 1).ToString());
				swipe.nivoi[i] = detektor.Nivoi[i] = nivo;
				swipe.Katanci[i] = Scena.Dugme("Katanac", nivo, 0f, 0f);
				swipe.Katanci[i].transform.localPosition = new Vector3(0f, 0f, -0.5f);
				swipe.Zvezdice[i] = Scena.Objekat("Zvezdice", nivo, 0f, -0.8f);
				for (int j = 0; j < 3; j++) Scena.Objekat("Zvezdica", swipe.Zvezdice[i], j - 1f, 0f);
			}
			Scena.Dugme("DugmeDesno", izbor, 12f, -6.5f);
			Scena.Dugme("DugmeLevo", izbor, -12f, -6.5f);
			Scena.Dugme("DugmeBack", izbor, -14f, -8.5f);
			Scena.Objekat("PunaTacka", izbor, -0.8f, -4.08f);

			meni.SwipeObj = izbor;
			meni.Nivoi = holderNivoi;
			swipe.PrviEkran = prvi;
			swipe.NivoiRoot = izbor;
			detektor.HolderZaNivoi = holderNivoi;
			Scena.Popuni(meni);
			Scena.Popuni(google);
			Scena.Popuni(uputstvo);
			Scena.Popuni(swipe);
			Scena.Popuni(detektor);
			zvuk.Dugmici = new[] { meni.DugmePlay, meni.DugmeHowTo, meni.DugmeLeaderBoard, meni.DugmeSettings, swipe.DugmeBack, swipe.DugmeDesno, swipe.DugmeLevo };
			Scena.Popuni(zvuk);
			Scena.Popuni(jezik);
			// Slot i takes the language file's element i, and slot 16 element 1 again; the how-to pages hold the rest.
			TextMesh[] strane = new TextMesh[9];
			for (int i = 0; i < strane.Length; i++) strane[i] = Scena.Tekst("strana" + (i + 1), howTo);
			parser.Tekstovi = new[] { meni.playIspred, meni.howtoplayIspred, meni.leaderboardIspred, meni.settingsIspred, Scena.Tekst("muzikaTekst", settings),
				Scena.Tekst("naslov", prvi), Scena.Tekst("efektiTekst", settings) }.Concat(strane).Concat(new[] { meni.howtoplayIza }).ToArray();
		}

		/// <summary>The quiz: board and answers, the thrower and its projectiles, the zombie wave, the player and the end and pause panels.</summary>
		public static void Scena1()
		{
			Scena.Nova();
			Scena.Kamera();
			// Made first, so its Escape check runs before the pause and quit panels' own.
			GameObject igraGo = Scena.Objekat("Generate");
			Generate igra = igraGo.AddComponent<Generate>();
			GameObject tabla = Scena.Objekat("HolderZaTablu", null, 0f, 3f);
			Scena.Klipovi(tabla, "nadole", 0.5f);
			Scena.Tekst("jednacina", tabla);
			for (int i = 1; i <= 3; i++)
				Scena.Tekst("rez" + i + "tekst", Scena.Dugme("rez" + i + "dugme", tabla, 6f * i - 12f, -2f));
			Scena.Tekst("tacnonetacno", tabla);
			Scena.Objekat("Pozadina", null, 0f, 0f, 10f).AddComponent<MeshRenderer>();
			igra.poztekstura1 = new Texture { name = "groblje" };
			igra.poztekstura2 = new Texture { name = "suma" };
			igra.poztekstura3 = new Texture { name = "grad" };
			igra.poztekstura4 = new Texture { name = "zamak" };

			// The player, the hit effect under udarac, and the thrower with its projectiles.
			Scena.Objekat("Gee", null, -12f, -2f);
			Scena.Objekat("efekat", Scena.Objekat("udarac", null, -12f, -1f), 0f, 0f, 0f, false).AddComponent<DeaktivirajSePosle>();
			GameObject klik = Scena.Objekat("Klik", null, -11f, -1.5f);
			Scena.Klipovi(klik, "baci", 0.3f);
			Anim bacac = klik.AddComponent<Anim>();
			GameObject tatko = Scena.Objekat("TatkoNaZombiji");
			bacac.Projektili = new GameObject[5];
			for (int i = 0; i < bacac.Projektili.Length; i++)
			{
				GameObject projektil = bacac.Projektili[i] = Scena.Objekat("Projektil", null, 0f, 0f, 0f, false);
				projektil.AddComponent<Kolizija>().TatkoZaZombije = tatko.transform;
				projektil.AddComponent<BoxCollider>();
				projektil.AddComponent<Rigidbody>();
			}

			// The wave: health 4 for the first group, 8 for the second (C, D), 12 for the third (A, B).
			GameObject partikli = Scena.Objekat("partikli");
			partikli.AddComponent<UnistiSePosle2s>();
			Scena.Prefab(partikli);
			string[] vrste = { "Zombie1", "Zombie2", "Zombie3", "ZombieA", "ZombieB", "ZombieC", "ZombieD" };
			int[] zdravlja = { 4, 4, 4, 12, 12, 8, 8 };
			for (int i = 0; i < vrste.Length; i++)
				Zombi(vrste[i], zdravlja[i], partikli);
			GameObject talas = Scena.Objekat("Zombiji");
			SkriptaZaZombije zombiji = talas.AddComponent<SkriptaZaZombije>();
			zombiji.pozicija = 11f;
			zombiji.razlikapozicija = 2.5f;
			Scena.Popuni(zombiji);
			// The test spawner stays off: it would add a zombie outside the wave's array, one no hit can reach.
			TestSkripta proba = talas.AddComponent<TestSkripta>();
			proba.enabled = false;
			Scena.Popuni(proba);

			// End panels: ZaLost shows YouLost; YouWon has three stars with their clips, glows and sounds.
			GameObject izgubio = Scena.Objekat("YouLost", null, 0f, 0f, 0f, false);
			Scena.Popuni(izgubio.AddComponent<YouLost>());
			Scena.Objekat("ZaLost").AddComponent<ZaLost>().HolderLost = izgubio;
			GameObject pobedio = Scena.Objekat("YouWon", null, 0f, 0f, 0f, false);
			YouWon pobeda = pobedio.AddComponent<YouWon>();
			pobeda.DugmeRestart = Scena.Dugme("DugmeRestart", pobedio).transform;
			pobeda.DugmeMenu = Scena.Dugme("DugmeMenu", pobedio).transform;
			string[] zvezdice = { "PrvaZvezdica", "DrugaZvezdica", "TrecaZvezdica" };
			for (int i = 0; i < 3; i++)
			{
				GameObject zvezdica = Scena.Objekat(zvezdice[i], pobedio, 3f * i - 3f, 2f, 0f, false);
				Scena.Klipovi(zvezdica, "zvezdica" + (i + 1), 0.5f);
				Scena.Objekat("sjaj", zvezdica, 0f, 0f, 0f, false);
			}
			Scena.Popuni(pobeda);

			// Pause and the quit dialog.
			GameObject pauzaGo = Scena.Objekat("HolderPauza", null, 0f, 0f, 0f, false);
			Pauza pauza = pauzaGo.AddComponent<Pauza>();
			SkriptaQuit izlaz = Scena.Objekat("HolderQuit", null, 0f, 0f, 0f, false).AddComponent<SkriptaQuit>();
			Scena.Popuni(pauza);
			Scena.Popuni(izlaz);
			Scena.Popuni(igra);

			// Sounds: music, clicks on the answers, and the stars' sounds muted with the effects.
			GameObject zvuci = Scena.Objekat("Zvuci");
			SkriptaZaZvukeGlavna zvuk = zvuci.AddComponent<SkriptaZaZvukeGlavna>();
			Scena.Zvuk("pozadinska", zvuci, false, true, 60f);
			zvuk.Dugmici = new[] { igra.rez1dugme.transform, igra.rez2dugme.transform, igra.rez3dugme.transform, igra.dugmepauza.transform, pauza.DugmeResume };
			zvuk.DugmeMuzika = pauza.DugmeMusic;
			zvuk.DugmeZvuk = pauza.DugmeSoundEffects;
			zvuk.IksicMusic = Scena.Objekat("IksicMusic", pauza.DugmeMusic.gameObject);
			zvuk.IksicSoundEffects = Scena.Objekat("IksicSoundEffects", pauza.DugmeSoundEffects.gameObject);
			zvuk.zvukzaZvezdicu1 = pobeda.ZvukZaZvezdicu1;
			zvuk.zvukzaZvezdicu2 = pobeda.ZvukZaZvezdicu2;
			zvuk.zvukzaZvezdicu3 = pobeda.ZvukZaZvezdicu3;
			Scena.Popuni(zvuk);

			// Board art, cut from atlases by tile or by pixel rectangle.
			Atlas atlas = Mreza<Atlas>("Olovka");
			atlas.red = 1;
			atlas.kolona = 2;
			Atlas1 atlas1 = Mreza<Atlas1>("Lenjir");
			atlas1.kolona = 1;
			atlas1.duzina = 2;
			atlas1.Tiles = 4;
			SkriptaZaBoje boje = Mreza<SkriptaZaBoje>("Sestar");
			boje.pocetnaX = 1024f;
			boje.velicinaX = 512f;
			boje.velicinaY = 256f;
			SkriptaZaBoje1 boje1 = Mreza<SkriptaZaBoje1>("Gumica");
			boje1.pocetnaY = 900f;
			boje1.velicinaX = 450f;
			boje1.velicinaY = 180f;
		}

		/// <summary>A zombie prefab: tagged root with the walker script and a box, child 0 with its clips (dying first, the default).</summary>
		static void Zombi(string ime, int zdravlje, GameObject partikli)
		{
			GameObject zombi = Scena.Objekat(ime, null, 0f, -2f);
			zombi.tag = "zombi";
			brainiacprati hod = zombi.AddComponent<brainiacprati>();
			hod.health = zdravlje;
			hod.partikli = partikli;
			zombi.AddComponent<BoxCollider>().size = new Vector3(2f, 4f, 1f);
			Scena.Klipovi(Scena.Objekat("telo", zombi), "deadlevo", 1f, "walk", 1f, "attack", 1f);
			Scena.Prefab(zombi);
		}

		static T Mreza<T>(string ime) where T : MonoBehaviour, new()
		{
			GameObject go = Scena.Objekat(ime, null, 0f, -7f, 5f);
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			return go.AddComponent<T>();
		}
	}
}
