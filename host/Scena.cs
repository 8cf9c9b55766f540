using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Domacin
{
	/// <summary>
	/// What a scene file holds, written in code: objects, colliders for the buttons, texts, sounds,
	/// named clips with their lengths, prefabs, and scripts with their public fields wired by name.
	/// Art is blank.
	/// </summary>
	public static class Scena
	{
		static Dictionary<string, GameObject> poImenu = new Dictionary<string, GameObject>();
		static int mesto;

		/// <summary>Starts the layout of a new scene.</summary>
		public static void Nova()
		{
			poImenu = new Dictionary<string, GameObject>();
			mesto = 0;
		}

		public static GameObject Nadji(string ime)
		{
			GameObject go;
			return poImenu.TryGetValue(ime, out go) ? go : null;
		}

		public static GameObject Objekat(string ime, GameObject roditelj = null, float x = 0f, float y = 0f, float z = 0f, bool aktivan = true)
		{
			GameObject go = new GameObject(ime);
			if (roditelj != null) go.transform.parent = roditelj.transform;
			go.transform.localPosition = new Vector3(x, y, z);
			if (!poImenu.ContainsKey(ime)) poImenu[ime] = go;
			go.SetActive(aktivan);
			return go;
		}

		/// <summary>A button: an object with a 2×1 box collider, at a place of its own when none is given.</summary>
		public static GameObject Dugme(string ime, GameObject roditelj = null, float? x = null, float? y = null, bool aktivan = true)
		{
			GameObject go = Objekat(ime, roditelj, 0f, 0f, 0f, aktivan);
			if (x.HasValue) go.transform.localPosition = new Vector3(x.Value, y ?? 0f, 0f);
			else go.transform.position = SledeceMesto();
			BoxCollider c = go.AddComponent<BoxCollider>();
			c.size = new Vector3(2f, 1f, 1f);
			return go;
		}

		/// <summary>Places on a grid across the 35.5 × 20 world units that the camera shows, none overlapping.</summary>
		static Vector3 SledeceMesto()
		{
			int i = mesto++ % (13 * 15);
			return new Vector3(-15f + (i % 13) * 2.5f, 8.75f - (i / 13) * 1.25f, 0f);
		}

		public static TextMesh Tekst(string ime, GameObject roditelj, string tekst = "", bool aktivan = true)
		{
			TextMesh t = Objekat(ime, roditelj, 0f, 0f, 0f, aktivan).AddComponent<TextMesh>();
			t.text = tekst;
			return t;
		}

		public static AudioSource Zvuk(string ime, GameObject roditelj, bool naBudjenje = false, bool petlja = false, float duzina = 1f, bool aktivan = true)
		{
			AudioSource a = Objekat(ime, roditelj, 0f, 0f, 0f, aktivan).AddComponent<AudioSource>();
			a.playOnAwake = naBudjenje;
			a.loop = petlja;
			a.clip = new AudioClip { name = ime, length = duzina };
			return a;
		}

		/// <summary>An Animation with the named clips; the first is the default clip.</summary>
		public static Animation Klipovi(GameObject go, params object[] imenaIDuzine)
		{
			Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
			for (int i = 0; i + 1 < imenaIDuzine.Length; i += 2)
				a.AddClip(new AnimationClip { name = (string)imenaIDuzine[i], length = Convert.ToSingle(imenaIDuzine[i + 1]) }, (string)imenaIDuzine[i]);
			return a;
		}

		public static GameObject Kamera()
		{
			GameObject go = Objekat("Main Camera", null, 0f, 0f, -20f);
			go.tag = "MainCamera";
			go.AddComponent<Camera>();
			return go;
		}

		/// <summary>Takes the object out of the scene as a prefab asset, for Instantiate to copy.</summary>
		public static GameObject Prefab(GameObject go)
		{
			Engine.MakePrefab(go);
			return go;
		}

		/// <summary>
		/// Fills the script's unset public fields with the scene's objects named after them. A field with
		/// no such object gets a new one under the script's object: a button for a GameObject or
		/// Transform, a text for a TextMesh, a sound for an AudioSource.
		/// </summary>
		public static void Popuni(MonoBehaviour s)
		{
			foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.DeclaringType.Assembly != s.GetType().Assembly) continue;
				object vrednost = f.GetValue(s);
				if (vrednost != null && !(vrednost is UnityEngine.Object && !(UnityEngine.Object)vrednost)) continue;
				GameObject postojeci = Nadji(f.Name);
				if (f.FieldType == typeof(GameObject))
					f.SetValue(s, postojeci ?? Dugme(f.Name, s.gameObject));
				else if (f.FieldType == typeof(Transform))
					f.SetValue(s, (postojeci ?? Dugme(f.Name, s.gameObject)).transform);
				else if (f.FieldType == typeof(TextMesh))
					f.SetValue(s, (postojeci != null ? postojeci.GetComponent<TextMesh>() : null) ?? Tekst(f.Name, s.gameObject));
				else if (f.FieldType == typeof(AudioSource))
					f.SetValue(s, (postojeci != null ? postojeci.GetComponent<AudioSource>() : null) ?? Zvuk(f.Name, s.gameObject));
			}
		}
	}
}
