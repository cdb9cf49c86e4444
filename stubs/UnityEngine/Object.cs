// Stand-in for Unity's object model (UnityEngine.dll): objects, components and their life as the
// Unity player runs it (Awake, Start, Update, OnGUI, coroutines, SendMessage), driven by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// False when null or destroyed, as in Unity.
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Builds only prefabs that Resources.Load returned; any other Object fails the cast,
		/// whereas Unity clones any object.
		/// </summary>
		public static Object Instantiate (Object original) {
			if ((object)original == null) throw new ArgumentException ("The Object you want to instantiate is null.");
			return ((Prefab)original).Build ();
		}

		/// <summary>
		/// Takes effect at once and drops the object from Find; Unity destroys at the end of the
		/// frame.
		/// </summary>
		public static void Destroy (Object o) {
			var go = o as GameObject;
			if (go != null) {
				GameObject.all.Remove (go);
				foreach (var c in go.components) c.destroyed = true;
			} else if (o is Component c) c.gameObject.components.Remove (c);
			o.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object o) { ((o as Component)?.gameObject ?? (GameObject)o).kept = true; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// This is a plain field: switching it calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public object wait; }
		static readonly List<Routine> routines = new List<Routine> ();

		public void StartCoroutine (IEnumerator routine) { Begin (routine, null); }
		public void StartCoroutine (string methodName) { Begin ((IEnumerator)Method (methodName).Invoke (this, null), methodName); }
		public void StopCoroutine (string methodName) { routines.RemoveAll (r => r.owner == this && r.name == methodName); }

		void Begin (IEnumerator body, string name) {
			var r = new Routine { owner = this, name = name, body = body };
			routines.Add (r);
			Step (r);
		}

		// Runs a coroutine to its next yield; an exception ends it and is logged, as in Unity.
		static void Step (Routine r) {
			try {
				if (r.body.MoveNext ()) { r.wait = r.body.Current; return; }
			} catch (Exception e) { Debug.Log (e.GetType ().Name + ": " + e.Message); }
			routines.Remove (r);
		}

		internal static void Resume (bool endOfFrame) {
			foreach (var r in routines.ToList ()) {
				if (r.owner.destroyed) { routines.Remove (r); continue; }
				if (!routines.Contains (r) || !r.owner.gameObject.activeSelf) continue;
				var ready = r.wait is WaitForEndOfFrame ? endOfFrame : !endOfFrame &&
					(r.wait is WaitForSeconds ? Engine.time >= ((WaitForSeconds)r.wait).until : !(r.wait is WWW) || ((WWW)r.wait).isDone);
				if (ready) Step (r);
			}
		}

		internal static void StopAll () { routines.Clear (); }

		MethodInfo Method (string name) { return GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }

		// Calls the named message if this script has it, logging what it throws, as Unity does.
		internal bool Call (string name, object arg = null) {
			var m = Method (name);
			if (m == null) return false;
			try {
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { arg }, null);
			} catch (Exception e) { Debug.Log (e.GetType ().Name + ": " + e.Message); }
			return true;
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			all.Add (this);
		}

		/// <summary>
		/// Calls Awake on first activation but never OnEnable or OnDisable, which Unity calls here.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
			if (value) foreach (var c in components.OfType<MonoBehaviour> ().ToList ()) Awake (c);
		}

		static void Awake (MonoBehaviour b) {
			if (b.awoken) return;
			b.awoken = true;
			b.Call ("Awake");
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		internal Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null) AddComponent (r.type);
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (activeSelf && c is MonoBehaviour) Awake ((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }
		internal Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }

		public void SendMessage (string methodName, object value = null) {
			var received = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) received |= b.Call (methodName, value);
			if (!received) Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.activeSelf && g.name == name); }
		/// <summary>
		/// An undefined tag gives null here, while Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return all.FirstOrDefault (g => g.activeSelf && g.tag == tag); }
	}
}
