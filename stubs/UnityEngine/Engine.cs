// Stand-in for the Unity player's main loop, scene loading and resources (UnityEngine.dll).
// Engine is the host's side: the example and the tests drive the game through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public static class Engine {
		public const float step = 0.02f;
		public static float time;
		internal static string pressed;

		delegate void SendMessageCallback (string gameObject, string method, string message);
		delegate void LogCallback (string message);
		static readonly SendMessageCallback unitySendMessage = (o, m, a) => GameObject.Find (o)?.SendMessage (m, a);
		static readonly LogCallback log = Debug.Log;

		// Hands the native plugin what the iOS player gives it: UnitySendMessage and the log.
		[DllImport ("__Internal")]
		static extern void _setUnityCallbacks (SendMessageCallback sendMessage, LogCallback log);

		static Engine () { _setUnityCallbacks (unitySendMessage, log); }

		static IEnumerable<MonoBehaviour> Live () {
			return GameObject.all.ToList ().Where (g => g.activeSelf && !g.destroyed)
				.SelectMany (g => g.components.OfType<MonoBehaviour> ().ToList ()).Where (b => b.enabled && !b.destroyed);
		}

		public static void Frame () {
			foreach (var b in Live ().Where (b => !b.started).ToList ()) { b.started = true; b.Call ("Start"); }
			foreach (var b in Live ()) b.Call ("Update");
			MonoBehaviour.Resume (false);
			foreach (var b in Live ()) b.Call ("OnGUI");
			pressed = null;
			MonoBehaviour.Resume (true);
			time += step;
			var level = Application.pending;
			if (level == null) return;
			Application.pending = null;
			foreach (var g in GameObject.all.ToList ()) if (!g.kept) Object.Destroy (g);
			Scenes.Lay (level);
			Application.loadedLevelName = level;
			Debug.Log ("Loaded level " + level);
		}

		public static void Run (float seconds) {
			for (var end = time + seconds; time < end;) Frame ();
		}

		// The next OnGUI pass answers true for the GUILayout.Button with this label.
		public static void Press (string label) { pressed = label; }

		public static void Reset () {
			foreach (var g in GameObject.all.ToList ()) Object.Destroy (g);
			MonoBehaviour.StopAll ();
			PlayerPrefs.prefs.Clear ();
			Application.pending = Application.loadedLevelName = pressed = null;
		}
	}

	public static class Application {
		internal static string pending;
		public static string loadedLevelName;
#if UNITY_IPHONE
		public static readonly RuntimePlatform platform = RuntimePlatform.IPhonePlayer;
#else
		public static readonly RuntimePlatform platform = RuntimePlatform.Android;
#endif
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }

		// As in Unity, the level is loaded at the end of the frame.
		public static void LoadLevel (string name) { pending = name; }
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Resources {
		// Reads Resources/<path>.prefab beside the assemblies; null when it is missing.
		public static Object Load (string path) {
			var file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".prefab");
			return File.Exists (file) ? new Prefab { name = Path.GetFileName (path), lines = File.ReadAllLines (file) } : null;
		}
	}

	// A prefab is plain text: a line "tag <Tag>" and one line per component type name.
	class Prefab : Object {
		public string[] lines;

		public GameObject Build () {
			var go = new GameObject (name + "(Clone)");
			go.SetActive (false);
			foreach (var line in lines.Where (l => l.Trim () != ""))
				if (line.StartsWith ("tag ")) go.tag = line.Substring (4).Trim ();
				else go.AddComponent (typeof(Prefab).Assembly.GetType (line.Trim (), true));
			// Null public fields of a component type get the component of that type on this object.
			foreach (var c in go.components)
				foreach (var f in c.GetType ().GetFields ().Where (f => typeof(Component).IsAssignableFrom (f.FieldType) && f.GetValue (c) == null))
					f.SetValue (c, go.GetComponent (f.FieldType));
			go.SetActive (true);
			return go;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
