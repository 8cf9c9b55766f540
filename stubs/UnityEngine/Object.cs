// Stand-in for the engine's object tree (Object, GameObject, Component, Transform): not the engine itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool unisten;
		string ime = "";

		public virtual string name { get { return ime; } set { ime = value; } }

		public static implicit operator bool(Object o) { return !(o is null) && !o.unisten; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNema = a is null || a.unisten;
			bool bNema = b is null || b.unisten;
			if (aNema || bNema) return aNema && bNema;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			return Kloniranje.Kloniraj(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object kopija = Kloniranje.Kloniraj(original, position, rotation);
			return kopija;
		}

		/// <summary>Removes the object at the end of the frame, as the engine does.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.ZaUnistenje.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.ostajePriUcitavanju = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> komponente = new List<Component>();
		internal bool uSceni = true;
		internal bool ostajePriUcitavanju;
		bool aktivan = true;
		/// <summary>
		/// Any string can be stored here, while the engine throws when a tag that is not defined in
		/// the project is assigned.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			komponente.Add(t);
			Engine.Objekti.Add(this);
		}

		public Transform transform { get { return (Transform)komponente[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktivan; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!uSceni || unisten || !aktivan) return false;
				Transform roditelj = transform.parent;
				return roditelj == null || roditelj.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (aktivan == value) return;
			bool bio = activeInHierarchy;
			aktivan = value;
			Engine.PromenaAktivnosti(this, bio);
		}

		/// <summary>
		/// Only whole names are compared here, while the engine also reads a name containing '/' as
		/// a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objekti.ToArray())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type tip)
		{
			Component c = (Component)Activator.CreateInstance(tip, true);
			c.gameObject = this;
			komponente.Add(c);
			if (activeInHierarchy && Engine.Ucitavanje == 0) Engine.Probudi(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in komponente)
				if (c is T && !c.unisten) return c as T;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in komponente)
				if (c.GetType().Name == type && !c.unisten) return c;
			return null;
		}

		public void SendMessage(string methodName) { Poruke.Posalji(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Poruke.Posalji(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Poruke.Posalji(this, methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Poruke.Posalji(this, methodName, value, true, options); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		/// <summary>Copies the settings a scene file would hold onto a copy made by Instantiate.</summary>
		internal virtual void KopirajU(Component kopija, Func<object, object> preslikaj)
		{
			foreach (FieldInfo polje in Kloniranje.Polja(GetType()))
				polje.SetValue(kopija, preslikaj(polje.GetValue(this)));
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Vector3 lokalnaPozicija;
		Quaternion lokalnaRotacija = Quaternion.identity;
		Vector3 lokalnaSkala = Vector3.one;
		Transform roditelj;
		internal readonly List<Transform> deca = new List<Transform>();

		public Vector3 localPosition { get { return lokalnaPozicija; } set { lokalnaPozicija = value; } }
		public Vector3 localScale { get { return lokalnaSkala; } set { lokalnaSkala = value; } }

		public Vector3 lossyScale
		{
			get { return roditelj == null ? lokalnaSkala : Vector3.Scale(roditelj.lossyScale, lokalnaSkala); }
		}

		public Vector3 position
		{
			get { return roditelj == null ? lokalnaPozicija : roditelj.TransformPoint(lokalnaPozicija); }
			set { lokalnaPozicija = roditelj == null ? value : roditelj.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return roditelj == null ? lokalnaRotacija : roditelj.rotation * lokalnaRotacija; }
			set { lokalnaRotacija = roditelj == null ? value : Quaternion.Inverse(roditelj.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		internal Vector3 TransformPoint(Vector3 tacka)
		{
			return position + rotation * Vector3.Scale(lossyScale, tacka);
		}

		internal Vector3 InverseTransformPoint(Vector3 tacka)
		{
			Vector3 s = lossyScale;
			Vector3 p = Quaternion.Inverse(rotation) * (tacka - position);
			return new Vector3(s.x == 0f ? 0f : p.x / s.x, s.y == 0f ? 0f : p.y / s.y, s.z == 0f ? 0f : p.z / s.z);
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get { return roditelj; }
			set
			{
				if (roditelj == value) return;
				bool bio = gameObject.activeInHierarchy;
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				if (roditelj != null) roditelj.deca.Remove(this);
				roditelj = value;
				if (roditelj != null) roditelj.deca.Add(this);
				position = p;
				rotation = r;
				Vector3 rs = roditelj == null ? Vector3.one : roditelj.lossyScale;
				lokalnaSkala = new Vector3(rs.x == 0f ? s.x : s.x / rs.x, rs.y == 0f ? s.y : s.y / rs.y, rs.z == 0f ? s.z : s.z / rs.z);
				Engine.PromenaAktivnosti(gameObject, bio);
			}
		}

		internal Transform root { get { return roditelj == null ? this : roditelj.root; } }
		public int childCount { get { return deca.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= deca.Count) throw new UnityException("Transform child out of bounds");
			return deca[index];
		}

		public Transform FindChild(string name)
		{
			foreach (Transform dete in deca)
				if (dete.name == name) return dete;
			return null;
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { lokalnaRotacija = lokalnaRotacija * Quaternion.Euler(xAngle, yAngle, zAngle); }

		internal override void KopirajU(Component kopija, Func<object, object> preslikaj)
		{
			Transform t = (Transform)kopija;
			t.lokalnaPozicija = lokalnaPozicija;
			t.lokalnaRotacija = lokalnaRotacija;
			t.lokalnaSkala = lokalnaSkala;
		}
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	/// <summary>Instantiate: copies an object with its children, components and their field values.</summary>
	static class Kloniranje
	{
		static readonly Dictionary<Type, List<FieldInfo>> poljaPoTipu = new Dictionary<Type, List<FieldInfo>>();

		/// <summary>The fields a scene file keeps: public ones, up to the engine's own classes.</summary>
		internal static List<FieldInfo> Polja(Type tip)
		{
			List<FieldInfo> polja;
			if (poljaPoTipu.TryGetValue(tip, out polja)) return polja;
			polja = new List<FieldInfo>();
			bool skript = typeof(MonoBehaviour).IsAssignableFrom(tip);
			// Private fields of a script are skipped, while the engine also copies private fields
			// marked SerializeField.
			for (Type t = tip; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!skript || f.IsPublic)
						polja.Add(f);
			poljaPoTipu[tip] = polja;
			return polja;
		}

		internal static Object Kloniraj(Object original, Vector3? pozicija = null, Quaternion? rotacija = null)
		{
			// An Object that is neither a GameObject nor a Component fails this cast, while the
			// engine can also instantiate other kinds of Object.
			GameObject izvor = original as GameObject ?? ((Component)original).gameObject;
			var mapa = new Dictionary<Object, Object>();
			GameObject kopija = KopirajStablo(izvor, null, mapa);
			kopija.name = izvor.name + "(Clone)";
			Func<object, object> preslikaj = null;
			preslikaj = vrednost =>
			{
				Object o = vrednost as Object;
				if (!(o is null)) { Object nov; return mapa.TryGetValue(o, out nov) ? nov : o; }
				Array niz = vrednost as Array;
				if (niz != null)
				{
					Array novNiz = (Array)niz.Clone();
					for (int i = 0; i < niz.Length; i++) novNiz.SetValue(preslikaj(niz.GetValue(i)), i);
					return novNiz;
				}
				// Lists and other reference values other than arrays and engine objects go to the
				// copy as the same instance, while the engine gives the copy its own serialized
				// lists and serializable class instances.
				return vrednost;
			};
			foreach (var par in mapa)
				if (par.Key is Component)
					((Component)par.Key).KopirajU((Component)par.Value, preslikaj);
			if (pozicija.HasValue) kopija.transform.position = pozicija.Value;
			if (rotacija.HasValue) kopija.transform.rotation = rotacija.Value;
			if (kopija.activeInHierarchy) Engine.ProbudiStablo(kopija);
			return original is GameObject ? kopija : mapa[original];
		}

		static GameObject KopirajStablo(GameObject izvor, Transform roditelj, Dictionary<Object, Object> mapa)
		{
			GameObject kopija = new GameObject(izvor.name);
			kopija.tag = izvor.tag;
			kopija.SetActive(izvor.activeSelf);
			mapa[izvor] = kopija;
			mapa[izvor.transform] = kopija.transform;
			foreach (Component c in izvor.komponente)
			{
				if (c is Transform || c.unisten) continue;
				Component nova = (Component)Activator.CreateInstance(c.GetType(), true);
				nova.gameObject = kopija;
				kopija.komponente.Add(nova);
				mapa[c] = nova;
			}
			Engine.Ucitavanje++;
			if (roditelj != null) kopija.transform.parent = roditelj;
			Engine.Ucitavanje--;
			foreach (Transform dete in izvor.transform.deca.ToArray())
				KopirajStablo(dete.gameObject, kopija.transform, mapa);
			return kopija;
		}
	}
}
