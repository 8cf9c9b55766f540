/*
 * Runs one of two scene programs on a simulated engine from text commands. The constructor
 * restores the scripts' static fields, resets the engine, routes its output into Izlaz, optionally
 * seeds Random, registers the chosen program's two scene builders and loads scene 0. Main reads
 * standard input line by line into Izvrsi, which echoes each command and hands it to Komanda. Each
 * input command sets mouse, touch, key or tilt state on the engine and then advances frames.
 * pokazivac holds the last pointer position, shared by click, down, drag, up and the touch
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Domacin
{
	/// <summary>
	/// Plays the engine's part: registers the chosen program's two scenes, loads scene 0, then runs
	/// frames of 1/60 s on the commands it is given, and prints what a screen would show.
	/// </summary>
	public class Igra
	{
		/// <summary>
		/// Every output line is kept here, even when it is also printed to the console.
		/// </summary>
		public readonly List<string> Izlaz = new List<string>();
		/// <summary>
		/// Shared by all instances: filled on the first construction, written back on each later
		/// one.
		/// </summary>
		static Dictionary<FieldInfo, object> pocetneStaticke;
		Vector3 pokazivac;

		public Igra(string program, int? seme = null, bool naKonzolu = false)
		{
			VratiStaticke();
			Engine.Reset();
			Engine.Output = linija =>
			{
				Izlaz.Add(linija);
				if (naKonzolu) Console.WriteLine(linija);
			};
			if (seme.HasValue) UnityEngine.Random.InitState(seme.Value);
			if (program == "halloween")
			{
				Engine.RegisterScene(0, Halloween.Scena0);
				Engine.RegisterScene(1, Halloween.Scena1);
			}
			else if (program == "matematika")
			{
				Engine.RegisterScene(0, Matematika.Scena0);
				Engine.RegisterScene(1, Matematika.Scena1);
			}
			else throw new ArgumentException("unknown program: " + program + " (halloween or matematika)");
			// Loading scene 0 here means the first command already acts on the menu.
			Engine.LoadScene(0);
		}

		/// <summary>Each run starts as a fresh process would: the scripts' static fields get their first values back.</summary>
		static void VratiStaticke()
		{
			// Open generic types are skipped because their statics can't be read without type
			// arguments; constants and readonly fields are left out, so only assignable fields are
			// saved and restored.
			var polja = typeof(Glavna).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly);
			if (pocetneStaticke == null)
				pocetneStaticke = polja.ToDictionary(f => f, f => f.GetValue(null));
			else
				foreach (var par in pocetneStaticke) par.Key.SetValue(null, par.Value);
		}

		public static int Main(string[] args)
		{
			string program = null;
			int? seme = null;
			for (int i = 0; i < args.Length; i++)
			{
				// "--seed" consumes the word after it; any other word becomes the program, and the
				// last one wins. For "--seed 7 halloween", seme is 7 and program is "halloween". A
				// trailing "--seed" has no value, so it becomes the program name and the
				// constructor rejects it.
				if (args[i] == "--seed" && i + 1 < args.Length) seme = int.Parse(args[++i]);
				else program = args[i];
			}
			if (program == null)
			{
				Console.Error.WriteLine("usage: host halloween|matematika [--seed N]  (commands on standard input)");
				// Exit code 2 means no program was named.
				return 2;
			}
			Igra igra = new Igra(program, seme, true);
			string linija;
			while ((linija = Console.ReadLine()) != null)
				igra.Izvrsi(linija);
			return 0;
		}

		public void Izvrsi(string komande)
		{
			foreach (string linija in komande.Split('\n'))
			{
				string[] reci = linija.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				// Blank lines and lines starting with "#" are skipped without any output.
				if (reci.Length == 0 || reci[0].StartsWith("#")) continue;
				Engine.Output("> " + linija.Trim());
				// Only these three exception types become "error:" lines; any other exception
				// propagates out of Izvrsi.
				try { Komanda(reci); }
				catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
				{
					Engine.Output("error: " + e.Message);
				}
			}
		}

		void Komanda(string[] r)
		{
			switch (r[0])
			{
				case "click":
					// Click is press then release at the same point, one frame each.
					Pokazi(Tacka(r[1]), true);
					Pokazi(pokazivac, false);
					break;
				case "down":
					Pokazi(Tacka(r[1]), true);
					break;
				case "drag":
					// Converts world units to pixels, taking the screen height as 20 units. With
					// Screen.height 600, "drag 2" gives 60 px, applied in 10 held frames of 6 px
					// each.
					float pomeraj = Broj(r[1]) / (20f / Screen.height);
					Vector3 pocetak = pokazivac;
					for (int i = 1; i <= 10; i++)
						Pokazi(pocetak + new Vector3(pomeraj * i / 10f, 0f, 0f), true);
					break;
				case "up":
					Pokazi(pokazivac, false);
					break;
				case "touch":
					Dodir(Tacka(r[1]), 0f, Broj(r[2]));
					break;
				case "swipe":
					Dodir(Tacka(r[1]), Broj(r[2]), Broj(r[3]));
					break;
				case "key":
					// The key name is case-insensitive; the key is held for exactly one frame.
					KeyCode taster = (KeyCode)Enum.Parse(typeof(KeyCode), r[1], true);
					Engine.SetKey(taster, true);
					Engine.Frame();
					Engine.SetKey(taster, false);
					break;
				case "tilt":
					Engine.SetTilt(Broj(r[1]));
					break;
				case "wait":
					Cekaj(Broj(r[1]));
					break;
				case "background":
					Engine.ApplicationPause(true);
					Engine.Frame();
					Engine.ApplicationPause(false);
					Engine.Frame();
					break;
				case "send":
					GameObject primalac = GameObject.Find(r[1]);
					if (primalac == null) throw new ArgumentException("no active object " + r[1]);
					try
					{
						// Words after the method name are joined into one string argument. An
						// exception from the receiver is printed, and the frame still runs.
						if (r.Length > 3) primalac.SendMessage(r[2], string.Join(" ", r.Skip(3)));
						else primalac.SendMessage(r[2]);
					}
					catch (Exception e) { Engine.Output("exception: " + e.GetType().Name + ": " + e.Message); }
					Engine.Frame();
					break;
				case "show":
					if (r.Length > 1) Prikazi(Aktivan(r[1]).transform, 0);
					else foreach (GameObject go in Engine.SceneObjects.Where(o => o.transform.parent == null && o.activeInHierarchy)) Prikazi(go.transform, 0);
					break;
				case "prefs":
					foreach (var par in Engine.Prefs)
						Engine.Output("  " + par.Key + " = " + Vrednost(par.Value));
					break;
				default:
					throw new ArgumentException("unknown command " + r[0]);
			}
		}

		static float Broj(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static string Vrednost(object v)
		{
			if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture) + "f";
			if (v is string) return "\"" + v + "\"";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public void Cekaj(float sekunde)
		{
			// Rounds to whole frames: 0.5 s is 30 frames, and anything under half a frame runs
			// none.
			int frejmovi = (int)Math.Round(sekunde / Engine.FrameTime);
			for (int i = 0; i < frejmovi; i++) Engine.Frame();
		}

		void Pokazi(Vector3 tacka, bool drzi)
		{
			pokazivac = tacka;
			Engine.SetMouse(tacka, drzi);
			Engine.Frame();
		}

		/// <summary>One finger down on a point, moved dx pixels, held for the given seconds, then lifted.</summary>
		void Dodir(Vector3 tacka, float dx, float sekunde)
		{
			// Runs frejmovi+1 frames: Began first, Ended last, and Moved or Stationary between.
			// For 0.05 s that is 3, so 4 frames at dx×0, ⅓, ⅔ and 1.
			int frejmovi = Math.Max(1, (int)Math.Round(sekunde / Engine.FrameTime));
			for (int i = 0; i <= frejmovi; i++)
			{
				TouchPhase faza = i == 0 ? TouchPhase.Began : i == frejmovi ? TouchPhase.Ended : dx == 0f ? TouchPhase.Stationary : TouchPhase.Moved;
				Engine.SetTouches(new Touch { position = tacka + new Vector3(dx * i / frejmovi, 0f, 0f), phase = faza });
				Engine.Frame();
			}
			// Touches are cleared without a further frame; the pointer is left at the lift point.
			Engine.SetTouches();
			pokazivac = tacka + new Vector3(dx, 0f, 0f);
		}

		/// <summary>An active object by name, the one with a collider first.</summary>
		static GameObject Aktivan(string ime)
		{
			var kandidati = Engine.SceneObjects.Where(o => o.name == ime && o.activeInHierarchy).ToList();
			// Prefers a match with an enabled collider, so clicks land on the clickable copy of a
			// shared name.
			GameObject go = kandidati.FirstOrDefault(o => o.GetComponent<Collider>() != null && o.GetComponent<Collider>().enabled) ?? kandidati.FirstOrDefault();
			if (go == null) throw new ArgumentException("no active object " + ime);
			return go;
		}

		/// <summary>The screen point of an object's collider centre, or of its position.</summary>
		static Vector3 Tacka(string ime)
		{
			GameObject go = Aktivan(ime);
			Collider c = go.GetComponent<Collider>();
			Vector3 svet = c == null ? go.transform.position : go.transform.position + Vector3.Scale(go.transform.lossyScale, c.center);
			Vector3 ekran = Camera.main.WorldToScreenPoint(svet);
			// Depth is dropped; the engine's mouse and touch positions use x and y only.
			return new Vector3(ekran.x, ekran.y, 0f);
		}

		static void Prikazi(Transform t, int dubina)
		{
			string red = new string(' ', 2 + dubina * 2) + t.name + " " + t.position;
			TextMesh tekst = t.GetComponent<TextMesh>();
			if (tekst != null) red += " text=\"" + tekst.text.Replace("\n", "\\n") + "\"";
			AudioSource zvuk = t.GetComponent<AudioSource>();
			if (zvuk != null) red += " volume=" + zvuk.volume.ToString("0.00", CultureInfo.InvariantCulture) + (zvuk.isPlaying ? " playing" : "");
			Engine.Output(red);
			// Of many children with one name (a pool), the first stands for the rest.
			var deca = Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(d => d.gameObject.activeSelf).ToList();
			foreach (var grupa in deca.GroupBy(d => d.name))
			{
				int koliko = grupa.Count();
				// A group of more than three active same-named children prints its first member
				// followed by a count line. For 20 pooled items, that is one entry and "(+19 more
				// …)".
				foreach (Transform d in grupa.Take(koliko > 3 ? 1 : koliko)) Prikazi(d, dubina + 1);
				if (koliko > 3) Engine.Output(new string(' ', 4 + dubina * 2) + "(+" + (koliko - 1) + " more " + grupa.Key + ")");
			}
		}
	}
}
