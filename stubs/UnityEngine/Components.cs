// Stand-in for the engine's built-in components (Camera, physics, Animation, TextMesh, AudioSource, Renderer, Mesh): not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Orthographic, looking along +z at a 1920×1080 screen.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 10f;

		/// <summary>
		/// Unlike Unity, which returns an enabled camera tagged MainCamera, this stub does not
		/// check whether the Camera component itself is enabled.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objekti.ToArray())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		float PoJedinici { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - Screen.width / 2f) * PoJedinici, p.y + (position.y - Screen.height / 2f) * PoJedinici, p.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) / PoJedinici + Screen.width / 2f, (position.y - p.y) / PoJedinici + Screen.height / 2f, position.z - p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 tacka = ScreenToWorldPoint(position);
			return new Ray(new Vector3(tacka.x, tacka.y, transform.position.z), new Vector3(0f, 0f, 1f));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>A box around its object: center and size in local units, scaled with the object.</summary>
	public class Collider : Component
	{
		/// <summary>
		/// Every collider here is an axis-aligned box built from center and size, which ignores
		/// rotation; in Unity each collider type has its own shape, and it turns with its object.
		/// </summary>
		public bool enabled = true;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 Najmanje { get { return Sredina - Polovina; } }
		internal Vector3 Najvise { get { return Sredina + Polovina; } }
		Vector3 Sredina { get { return transform.position + Vector3.Scale(transform.lossyScale, center); } }

		Vector3 Polovina
		{
			get
			{
				Vector3 s = Vector3.Scale(transform.lossyScale, size);
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2f;
			}
		}

		internal bool Preklapa(Collider drugi)
		{
			Vector3 a1 = Najmanje, a2 = Najvise, b1 = drugi.Najmanje, b2 = drugi.Najvise;
			return a1.x <= b2.x && b1.x <= a2.x && a1.y <= b2.y && b1.y <= a2.y && a1.z <= b2.z && b1.z <= a2.z;
		}
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal static readonly HashSet<Tuple<Collider, Collider>> dodiri = new HashSet<Tuple<Collider, Collider>>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		/// <summary>The nearest active, enabled collider under the ray, no further than maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float najblize = float.PositiveInfinity;
			foreach (Collider c in Engine.Aktivne<Collider>())
			{
				if (!c.enabled) continue;
				Vector3 min = c.Najmanje, max = c.Najvise;
				// The ray's direction is ignored, so this only tests along +z from the origin;
				// Unity casts along the given direction.
				if (ray.origin.x < min.x || ray.origin.x > max.x || ray.origin.y < min.y || ray.origin.y > max.y || max.z < ray.origin.z) continue;
				float razdaljina = Math.Max(0f, min.z - ray.origin.z);
				if (razdaljina < najblize && razdaljina <= maxDistance)
				{
					najblize = razdaljina;
					hitInfo.collider = c;
					hitInfo.distance = razdaljina;
					hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, ray.origin.z + razdaljina);
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Bodies move by their velocity; a new overlap sends OnCollisionEnter to both objects.</summary>
		internal static void Korak()
		{
			List<Collider> svi = Engine.Aktivne<Collider>().Where(c => c.enabled).ToList();
			foreach (Rigidbody telo in Engine.Aktivne<Rigidbody>())
				telo.transform.position = telo.transform.position + telo.velocity * Time.deltaTime;
			var sada = new HashSet<Tuple<Collider, Collider>>();
			foreach (Collider a in svi)
			{
				if (a.GetComponent<Rigidbody>() == null) continue;
				foreach (Collider b in svi)
				{
					if (a == b || b.gameObject == a.gameObject || !a.Preklapa(b)) continue;
					var par = Tuple.Create(a, b);
					var obrnut = Tuple.Create(b, a);
					if (sada.Contains(obrnut)) continue;
					sada.Add(par);
					if (dodiri.Contains(par) || dodiri.Contains(obrnut)) continue;
					Sudar(a, b);
					Sudar(b, a);
				}
			}
			dodiri.Clear();
			dodiri.UnionWith(sada);
		}

		static void Sudar(Collider ko, Collider sa)
		{
			if (!ko.gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour mb in ko.gameObject.komponente.OfType<MonoBehaviour>().ToArray())
				Poruke.PozoviDogadjaj(mb, "OnCollisionEnter", new Collision { collider = sa });
		}
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
		}

		/// <summary>
		/// Keys are joined by straight lines; Unity interpolates with each key's tangents, so a
		/// curve made of Keyframe(time, value) keys eases between them there.
		/// </summary>
		public float Evaluate(float time)
		{
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
			return keys[keys.Length - 1].value;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
		internal readonly List<Tuple<string, string, AnimationCurve>> krive = new List<Tuple<string, string, AnimationCurve>>();

		/// <summary>Animates a transform's localPosition.x, .y or .z on the child at relativePath ("" is the object itself).</summary>
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			krive.Add(Tuple.Create(relativePath, propertyName, curve));
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public int layer;
		public float time;
		public bool enabled;
	}

	/// <summary>Plays named clips on the engine's clock at each state's speed; Play stops the other clips of its layer.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		readonly List<AnimationState> stanja = new List<AnimationState>();

		public void AddClip(AnimationClip clip, string newName)
		{
			stanja.Add(new AnimationState { name = newName, clip = clip });
			if (this.clip == null) this.clip = clip;
		}

		public AnimationState this[string name] { get { return stanja.FirstOrDefault(s => s.name == name); } }

		public bool Play() { return clip != null && Play(stanja.First(s => s.clip == clip).name); }

		public bool Play(string animation)
		{
			AnimationState stanje = this[animation];
			if (stanje == null)
			{
				Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState s in stanja)
				if (s != stanje && s.layer == stanje.layer) { s.enabled = false; s.time = 0f; }
			stanje.enabled = true;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in stanja) { s.enabled = false; s.time = 0f; }
		}

		internal static void Korak()
		{
			foreach (Animation a in Engine.Aktivne<Animation>())
			{
				if (!a.enabled) continue;
				foreach (AnimationState s in a.stanja)
				{
					if (!s.enabled) continue;
					s.time += Time.deltaTime * s.speed;
					bool kraj = s.time >= s.clip.length;
					a.Uzorak(s.clip, kraj ? s.clip.length : s.time);
					if (kraj) { s.enabled = false; s.time = 0f; }
				}
			}
		}

		void Uzorak(AnimationClip c, float t)
		{
			foreach (var kriva in c.krive)
			{
				Transform cilj = transform;
				foreach (string ime in kriva.Item1.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
					cilj = cilj == null ? null : cilj.FindChild(ime);
				if (cilj == null) continue;
				Vector3 p = cilj.localPosition;
				float v = kriva.Item3.Evaluate(t);
				// Any property name not ending in .x or .y sets localPosition.z, and the type
				// argument is ignored; Unity animates the named property of the given type.
				if (kriva.Item2.EndsWith(".x")) p.x = v;
				else if (kriva.Item2.EndsWith(".y")) p.y = v;
				else p.z = v;
				cilj.localPosition = p;
			}
		}

		internal override void KopirajU(Component kopija, Func<object, object> preslikaj)
		{
			Animation a = (Animation)kopija;
			a.enabled = enabled;
			a.clip = clip;
			foreach (AnimationState s in stanja)
				a.stanja.Add(new AnimationState { name = s.name, clip = s.clip, speed = s.speed, layer = s.layer, time = s.time, enabled = s.enabled });
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f);
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Writable here; in Unity length is read-only and comes from the clip's audio data.
		/// </summary>
		public float length = 1f;
	}

	/// <summary>Plays its clip for the clip's length, or until stopped when it loops; playOnAwake plays it on each activation. A disabled source does not play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool playOnAwake;
		public bool isPlaying { get; private set; }
		float pocetak;

		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy)
			{
				Debug.LogWarning("Can not play a disabled audio source");
				return;
			}
			isPlaying = true;
			pocetak = Engine.FrameCount * Engine.FrameTime;
		}

		public void Stop() { isPlaying = false; }

		internal static void Korak()
		{
			float sada = Engine.FrameCount * Engine.FrameTime;
			foreach (AudioSource a in Engine.Aktivne<AudioSource>())
				if (a.isPlaying && !a.loop && a.clip != null && sada - a.pocetak >= a.clip.length)
					a.isPlaying = false;
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are dropped and no pixels are kept, unlike Unity.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}
}
