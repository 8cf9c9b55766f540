// Stand-in for the engine's player loop (frames, messages, coroutines, clock, input, scene loads): not the engine itself.
// The host program drives it through the Engine class, which the real engine has no need of.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where the engine's console goes: Debug lines, errors, exceptions, bridge calls, vibration, quit, scene loads.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>
		/// Every frame lasts exactly this long on the clock, unlike Unity, where deltaTime follows
		/// the real time between frames.
		/// </summary>
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> Objekti = new List<GameObject>();
		internal static readonly List<Object> ZaUnistenje = new List<Object>();
		internal static int Ucitavanje;
		internal static int sledecaScena = -1;
		static readonly Dictionary<int, Action> sceneBuilders = new Dictionary<int, Action>();
		internal static int FrameCount { get; private set; }

		internal static void Ispis(string tekst) { Output(tekst); }

		/// <summary>Forgets every object, scene, stored pref and input, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objekti.ToArray()) go.unisten = true;
			Objekti.Clear();
			ZaUnistenje.Clear();
			sceneBuilders.Clear();
			PlayerPrefs.podaci.Clear();
			Physics.dodiri.Clear();
			Ucitavanje = 0;
			sledecaScena = -1;
			FrameCount = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			Input.Reset();
		}

		/// <summary>What a scene of the given build index holds: the host builds its objects when it loads.</summary>
		public static void RegisterScene(int index, Action build) { sceneBuilders[index] = build; }

		public static void LoadScene(int index)
		{
			sledecaScena = index;
			UcitajScenu();
		}

		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.podaci; } }
		public static IEnumerable<GameObject> SceneObjects { get { return Objekti.Where(o => o.uSceni && !o.unisten).ToList(); } }

		/// <summary>Takes an object and its children out of the scene, as a prefab asset that Instantiate copies.</summary>
		public static void MakePrefab(GameObject go)
		{
			go.uSceni = false;
			Objekti.Remove(go);
			foreach (Transform dete in go.transform.deca) MakePrefab(dete.gameObject);
		}

		public static void SetMouse(Vector3 position, bool held) { Input.PostaviMis(position, held); }
		public static void SetKey(KeyCode key, bool held) { Input.PostaviTaster(key, held); }
		public static void SetTouches(params Touch[] touches) { Input.PostaviDodire(touches); }
		public static void SetTilt(float x) { Input.acceleration = new Vector3(x, 0f, 0f); }

		/// <summary>The app goes to the background (pause true) or comes back (pause false).</summary>
		public static void ApplicationPause(bool pause)
		{
			foreach (MonoBehaviour mb in Skripte())
				if (mb.gameObject.activeInHierarchy && mb.enabled)
					Poruke.PozoviDogadjaj(mb, "OnApplicationPause", pause);
		}

		internal static List<MonoBehaviour> Skripte() { return Aktivne<MonoBehaviour>(); }

		internal static List<T> Aktivne<T>() where T : Component
		{
			var lista = new List<T>();
			foreach (GameObject go in Objekti.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.komponente.ToArray())
						if (c is T && !c.unisten) lista.Add((T)c);
			return lista;
		}

		/// <summary>One frame: Start, Update, pointer events, physics, coroutines, animation, audio, then destroys and a scene load.</summary>
		public static void Frame()
		{
			FrameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour mb in Skripte())
				if (!mb.pokrenut && mb.enabled && mb.gameObject.activeInHierarchy && !mb.unisten)
				{
					mb.pokrenut = true;
					Poruke.PozoviDogadjaj(mb, "Start");
				}
			foreach (MonoBehaviour mb in Skripte())
				if (mb.pokrenut && mb.enabled && mb.gameObject.activeInHierarchy && !mb.unisten)
					Poruke.PozoviDogadjaj(mb, "Update");

			Sistem(UI.Button.ObradiKlik);
			// Physics and OnCollisionEnter run after Update here; in Unity the physics step and
			// its collision messages come before Update in each frame.
			Sistem(Physics.Korak);
			foreach (MonoBehaviour mb in Skripte())
				mb.NastaviKorutine();
			Sistem(Animation.Korak);
			Sistem(AudioSource.Korak);

			foreach (Object o in ZaUnistenje.ToArray()) Unisti(o);
			ZaUnistenje.Clear();
			if (sledecaScena >= 0) UcitajScenu();
			Input.PosleFrejma();
		}

		static void Sistem(Action korak)
		{
			try { korak(); }
			catch (Exception e) { Izuzetak(e); }
		}

		internal static void Izuzetak(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			MethodBase gde = e.TargetSite;
			var trag = new System.Diagnostics.StackTrace(e);
			foreach (var okvir in trag.GetFrames() ?? new System.Diagnostics.StackFrame[0])
			{
				MethodBase m = okvir.GetMethod();
				if (m != null && m.DeclaringType != null && m.DeclaringType.Assembly != typeof(Engine).Assembly) { gde = m; break; }
			}
			string mesto = "";
			if (gde != null && gde.DeclaringType != null)
			{
				Type tip = gde.DeclaringType;
				string metoda = gde.Name;
				if (tip.Name.StartsWith("<") && tip.DeclaringType != null)
				{
					metoda = tip.Name.Substring(1, tip.Name.IndexOf('>') - 1);
					tip = tip.DeclaringType;
				}
				mesto = " (at " + tip.Name + "." + metoda + ")";
			}
			Ispis("exception: " + e.GetType().Name + ": " + e.Message + mesto);
		}

		static void UcitajScenu()
		{
			int indeks = sledecaScena;
			sledecaScena = -1;
			Action gradi;
			if (!sceneBuilders.TryGetValue(indeks, out gradi))
			{
				Debug.LogError("Level " + indeks + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in Objekti.ToArray())
				if (go.transform.parent == null && !go.ostajePriUcitavanju && !go.unisten)
					Unisti(go);
			Application.loadedLevel = indeks;
			Ispis("scene " + indeks + " loaded");
			Ucitavanje++;
			try { gradi(); }
			finally { Ucitavanje--; }
			foreach (GameObject go in Objekti.ToArray())
				if (go.transform.parent == null && go.activeInHierarchy)
					ProbudiStablo(go);
		}

		/// <summary>Awake once, then OnEnable, for every component of an object that has just become active.</summary>
		internal static void Probudi(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (!mb.probudjen)
				{
					mb.probudjen = true;
					Poruke.PozoviDogadjaj(mb, "Awake");
				}
				if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.unisten)
					Poruke.PozoviDogadjaj(mb, "OnEnable");
			}
			AudioSource zvuk = c as AudioSource;
			if (zvuk != null && zvuk.playOnAwake) zvuk.Play();
		}

		internal static void ProbudiStablo(GameObject go)
		{
			if (Ucitavanje > 0 || !go.activeInHierarchy) return;
			foreach (Component c in go.komponente.ToArray())
			{
				if (!go.activeInHierarchy) return;
				if (!c.unisten) Probudi(c);
			}
			foreach (Transform dete in go.transform.deca.ToArray())
				if (go.activeInHierarchy) ProbudiStablo(dete.gameObject);
		}

		static void Uspavaj(GameObject go)
		{
			foreach (Component c in go.komponente)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.StopAllCoroutines();
				AudioSource zvuk = c as AudioSource;
				if (zvuk != null) zvuk.Stop();
			}
			foreach (Transform dete in go.transform.deca)
				if (dete.gameObject.activeSelf) Uspavaj(dete.gameObject);
		}

		internal static void PromenaAktivnosti(GameObject go, bool bio)
		{
			bool sada = go.activeInHierarchy;
			if (bio == sada) return;
			if (sada) ProbudiStablo(go);
			else Uspavaj(go);
		}

		static void Unisti(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				if (go.unisten) return;
				if (go.activeInHierarchy) Uspavaj(go);
				if (go.transform.parent != null)
				{
					Ucitavanje++;
					go.transform.parent = null;
					Ucitavanje--;
				}
				OznaciUnisten(go);
				return;
			}
			Component c = o as Component;
			if (c != null && !c.unisten)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) mb.StopAllCoroutines();
				c.unisten = true;
				c.gameObject.komponente.Remove(c);
			}
		}

		static void OznaciUnisten(GameObject go)
		{
			go.unisten = true;
			Objekti.Remove(go);
			foreach (Component c in go.komponente) c.unisten = true;
			foreach (Transform dete in go.transform.deca) OznaciUnisten(dete.gameObject);
		}
	}

	/// <summary>SendMessage and the engine's own messages (Awake, Start, Update and the rest), found by name on each script.</summary>
	static class Poruke
	{
		const BindingFlags Sve = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static readonly Dictionary<Tuple<Type, string>, MethodInfo> nadjene = new Dictionary<Tuple<Type, string>, MethodInfo>();

		internal static MethodInfo Nadji(Type tip, string ime)
		{
			MethodInfo nadjena;
			var kljuc = Tuple.Create(tip, ime);
			if (nadjene.TryGetValue(kljuc, out nadjena)) return nadjena;
			for (Type t = tip; t != null && t != typeof(MonoBehaviour) && nadjena == null; t = t.BaseType)
				nadjena = t.GetMethods(Sve | BindingFlags.DeclaredOnly).Where(m => m.Name == ime && m.GetParameters().Length <= 1)
					.OrderBy(m => m.GetParameters().Length).LastOrDefault();
			nadjene[kljuc] = nadjena;
			return nadjena;
		}

		static object Pozovi(MonoBehaviour mb, MethodInfo metoda, object vrednost)
		{
			ParameterInfo[] parametri = metoda.GetParameters();
			object[] argumenti = new object[parametri.Length];
			if (parametri.Length == 1)
			{
				Type tip = parametri[0].ParameterType;
				if (vrednost == null || tip.IsInstanceOfType(vrednost)) argumenti[0] = vrednost ?? (tip.IsValueType ? Activator.CreateInstance(tip) : null);
				else argumenti[0] = Convert.ChangeType(vrednost, tip, System.Globalization.CultureInfo.InvariantCulture);
			}
			object rezultat;
			try { rezultat = metoda.Invoke(mb, argumenti); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			IEnumerator rutina = rezultat as IEnumerator;
			if (rutina != null) mb.StartCoroutine(rutina);
			return rezultat;
		}

		/// <summary>An engine message: an exception is printed and the frame goes on.</summary>
		internal static void PozoviDogadjaj(MonoBehaviour mb, string ime, object vrednost = null)
		{
			MethodInfo metoda = Nadji(mb.GetType(), ime);
			if (metoda == null) return;
			try { Pozovi(mb, metoda, vrednost); }
			catch (Exception e) { Engine.Izuzetak(e); }
		}

		internal static void Posalji(GameObject go, string ime, object vrednost, bool imaVrednost, SendMessageOptions opcije)
		{
			bool primljeno = false;
			if (go.activeInHierarchy)
				foreach (Component c in go.komponente.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.unisten) continue;
					MethodInfo metoda = Nadji(mb.GetType(), ime);
					if (metoda == null) continue;
					primljeno = true;
					Pozovi(mb, metoda, vrednost);
				}
			if (!primljeno && opcije == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + ime + " has no receiver!");
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float sekunde;
		public WaitForSeconds(float seconds) { sekunde = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator rutina;
		internal string ime;
		internal bool gotova;
		internal float nastavi;
		internal int frejm;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool probudjen, pokrenut;
		readonly List<Coroutine> korutine = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) { return Pokreni(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo metoda = Poruke.Nadji(GetType(), methodName);
			if (metoda == null || !typeof(IEnumerator).IsAssignableFrom(metoda.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator rutina;
			try { rutina = (IEnumerator)metoda.Invoke(this, new object[metoda.GetParameters().Length]); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			return Pokreni(rutina, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine k in korutine) if (k.ime == methodName) k.gotova = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine k in korutine) k.gotova = true;
			korutine.Clear();
		}

		Coroutine Pokreni(IEnumerator rutina, string ime)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine k = new Coroutine { rutina = rutina, ime = ime };
			korutine.Add(k);
			Korak(k);
			return k;
		}

		/// <summary>Runs the routine up to its next yield; yield null waits a frame, WaitForSeconds waits on the scaled clock.</summary>
		void Korak(Coroutine k)
		{
			k.frejm = Engine.FrameCount;
			bool dalje;
			try { dalje = k.rutina.MoveNext(); }
			catch (Exception e)
			{
				Engine.Izuzetak(e);
				dalje = false;
			}
			if (!dalje) { k.gotova = true; korutine.Remove(k); return; }
			// Only WaitForSeconds delays the routine, and any other yielded value resumes it next
			// frame, including a Coroutine; Unity waits for a yielded Coroutine to finish.
			WaitForSeconds cekaj = k.rutina.Current as WaitForSeconds;
			k.nastavi = cekaj == null ? float.MinValue : Time.time + cekaj.sekunde;
		}

		internal void NastaviKorutine()
		{
			foreach (Coroutine k in korutine.ToArray())
			{
				if (k.gotova) { korutine.Remove(k); continue; }
				if (k.frejm == Engine.FrameCount || Time.time < k.nastavi) continue;
				if (!gameObject.activeInHierarchy) return;
				Korak(k);
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	/// <summary>
	/// Only these four keys exist, and their numbers are not Unity's KeyCode values.
	/// </summary>
	public enum KeyCode { None, Escape, A, D }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool misDrzi, misDole, misGore;
		static readonly HashSet<KeyCode> drzi = new HashSet<KeyCode>(), pritisnuti = new HashSet<KeyCode>();
		static Touch[] dodiri = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get; internal set; }
		public static int touchCount { get { return dodiri.Length; } }
		public static Touch[] touches { get { return (Touch[])dodiri.Clone(); } }
		public static Touch GetTouch(int index) { return dodiri[index]; }

		/// <summary>
		/// Only the left button (0) is tracked, so buttons 1 and 2 always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && misDrzi; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && misDole; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && misGore; }
		public static bool GetKey(KeyCode key) { return drzi.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pritisnuti.Contains(key); }

		internal static void Reset()
		{
			misDrzi = misDole = misGore = false;
			drzi.Clear();
			pritisnuti.Clear();
			dodiri = new Touch[0];
			mousePosition = Vector3.zero;
			acceleration = Vector3.zero;
		}

		internal static void PostaviMis(Vector3 pozicija, bool drziDugme)
		{
			mousePosition = pozicija;
			if (drziDugme && !misDrzi) misDole = true;
			if (!drziDugme && misDrzi) misGore = true;
			misDrzi = drziDugme;
		}

		internal static void PostaviTaster(KeyCode taster, bool drziTaster)
		{
			if (drziTaster && !drzi.Contains(taster)) pritisnuti.Add(taster);
			if (drziTaster) drzi.Add(taster); else drzi.Remove(taster);
		}

		/// <summary>The first finger also moves the mouse, as the engine does on a phone.</summary>
		internal static void PostaviDodire(Touch[] noviDodiri)
		{
			dodiri = noviDodiri ?? new Touch[0];
			if (dodiri.Length > 0)
			{
				TouchPhase faza = dodiri[0].phase;
				PostaviMis(dodiri[0].position, faza != TouchPhase.Ended && faza != TouchPhase.Canceled);
			}
		}

		internal static void PosleFrejma()
		{
			misDole = misGore = false;
			pritisnuti.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The scene of that build index replaces the current one at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.sledecaScena = index; }

		/// <summary>
		/// Only prints; the frame loop keeps running, unlike a Unity player, which shuts down.
		/// </summary>
		public static void Quit()
		{
			Engine.Ispis("quit");
		}
	}

	/// <summary>Typed: a value reads back only as the type it was stored as; any other type gets the default.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> podaci = new SortedDictionary<string, object>(StringComparer.Ordinal);

		static T Procitaj<T>(string key, T defaultValue)
		{
			object vrednost;
			return podaci.TryGetValue(key, out vrednost) && vrednost is T ? (T)vrednost : defaultValue;
		}

		public static void SetInt(string key, int value) { podaci[key] = value; }
		public static void SetFloat(string key, float value) { podaci[key] = value; }
		public static void SetString(string key, string value) { podaci[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return Procitaj(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Procitaj(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Procitaj(key, defaultValue); }
		public static bool HasKey(string key) { return podaci.ContainsKey(key); }
		/// <summary>
		/// Does nothing: prefs live only in memory and Engine.Reset clears them, whereas Unity
		/// writes them to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920×1080, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		/// <summary>
		/// Setting it has no effect here; in Unity it controls how long the device's screen stays
		/// on.
		/// </summary>
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Ispis("log: " + message); }
		public static void LogWarning(object message) { Engine.Ispis("warning: " + message); }
		public static void LogError(object message) { Engine.Ispis("error: " + message); }
		/// <summary>
		/// Draws nothing; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Handheld
	{
		/// <summary>
		/// Only prints the word; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Engine.Ispis("vibrate"); }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
		public override string ToString() { return text; }
	}

	/// <summary>Loads from the Resources folder beside the game's assembly.</summary>
	public static class Resources
	{
		/// <summary>
		/// Reads plain text files from disk, trying .xml, .txt, .json, then .bytes, and returns the
		/// first one found as a TextAsset, else null; Unity loads any asset type from the build's
		/// Resources data.
		/// </summary>
		public static Object Load(string path)
		{
			string osnova = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
			foreach (string nastavak in new[] { ".xml", ".txt", ".json", ".bytes" })
				if (System.IO.File.Exists(osnova + nastavak))
					return new TextAsset(System.IO.File.ReadAllText(osnova + nastavak)) { name = System.IO.Path.GetFileName(path) };
			return null;
		}
	}
}
