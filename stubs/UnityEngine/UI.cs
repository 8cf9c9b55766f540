// Stand-in for the engine's UI button and events, and for the Android bridge: not the engine itself.
// The app's Java side (ads, sign-in, leaderboards, sharing) is not rebuilt: each bridge call is printed, and does nothing else.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> slusaoci = new List<UnityAction>();
		public void AddListener(UnityAction call) { slusaoci.Add(call); }
		public void Invoke() { foreach (UnityAction a in slusaoci.ToArray()) a(); }
	}
}

namespace UnityEngine.UI
{
	/// <summary>onClick runs when the pointer is released over the button's collider that it was pressed on.</summary>
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		static GameObject pritisnut;

		internal static void ObradiKlik()
		{
			RaycastHit pogodak;
			if (Camera.main == null) return;
			if (Input.GetMouseButtonDown(0))
				pritisnut = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out pogodak) ? pogodak.collider.gameObject : null;
			if (!Input.GetMouseButtonUp(0)) return;
			if (!Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out pogodak) || pogodak.collider.gameObject != pritisnut) return;
			foreach (Button b in pogodak.collider.gameObject.komponente.OfType<Button>().ToArray())
				if (b.enabled)
				{
					try { b.onClick.Invoke(); }
					catch (Exception e) { Engine.Izuzetak(e); }
				}
		}
	}
}

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string ime;

		protected AndroidJavaObject(string className, bool bezIspisa) { ime = className; }

		public AndroidJavaObject(string className, params object[] args)
		{
			ime = className;
			Engine.Ispis("android: new " + className + "(" + Argumenti(args) + ")");
		}

		public void Call(string methodName, params object[] args)
		{
			Engine.Ispis("android: " + ime + "." + methodName + "(" + Argumenti(args) + ")");
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(ime + "." + fieldName, true);
		}

		static string Argumenti(object[] args)
		{
			return string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture)));
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}
}
