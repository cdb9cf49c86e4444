// Stand-ins for the rest of UnityEngine.dll that the scripts call: plain values, assets, the web
// request, the screen capture, animation, sound, the GUI buttons, PlayerPrefs and Game Center.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public class WaitForSeconds {
		internal readonly float until;
		public WaitForSeconds (float seconds) { until = Engine.time + seconds; }
	}

	public class WaitForEndOfFrame { }

	// A real HTTP GET; a coroutine that yields it resumes when it is done.
	public class WWW {
		// The network; a test may answer in its place.
		internal static HttpClient http = new HttpClient ();
		readonly Task<byte[]> download;
		public WWW (string url) { download = Task.Run (() => http.GetByteArrayAsync (url)); }
		public bool isDone { get { return download.IsCompleted; } }
		public string error { get { return download.IsFaulted ? download.Exception.InnerException.Message : null; } }
		public string text { get { return Encoding.UTF8.GetString (download.Result); } }
		public Texture2D texture { get { return new Texture2D (download.Result); } }
	}

	public class WWWForm {
		internal readonly List<string> fields = new List<string> ();
		public void AddField (string fieldName, string value) { fields.Add (fieldName + "=" + value); }
		public void AddBinaryData (string fieldName, byte[] contents, string fileName) { fields.Add (fieldName + "=" + fileName + " (" + contents.Length + " bytes)"); }
	}

	public class Texture : Object { }

	// No renderer and no encoder: a capture is blank pixels, and a downloaded texture holds its bytes.
	public class Texture2D : Texture {
		readonly byte[] data;
		internal Texture2D (byte[] data) { this.data = data; }
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this (new byte[width * height * 3]) { }
		public void ReadPixels (Rect source, int destX, int destY) { }
		public void Apply () { }
		public byte[] EncodeToPNG () { return data; }
	}

	public enum TextureFormat { RGB24 }

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public static class Screen {
		public const int width = 480, height = 320;
	}

	public class TextAsset : Object {
		public readonly string text;
		public TextAsset (string text) { this.text = text; }
	}

	public class AnimationState {
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable {
		readonly List<AnimationState> states = new List<AnimationState> ();
		public void Play (string animation) {
			Debug.Log (gameObject.name + " plays animation " + animation);
			if (!states.Exists (s => s.name == animation)) states.Add (new AnimationState { name = animation });
		}
		public IEnumerator GetEnumerator () { return states.GetEnumerator (); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) { Debug.Log (gameObject.name + " plays sound " + clip.name); }
	}

	public class Collider : Component { }

	public class Collision {
		public readonly GameObject gameObject;
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
	}

	public struct Vector3 {
		public Vector3 (float x, float y, float z) { }
	}

	// Nothing is drawn, so the GUI's scale has no effect.
	public struct Matrix4x4 {
		public static Matrix4x4 Scale (Vector3 v) { return new Matrix4x4 (); }
	}

	public static class GUI {
		public static Matrix4x4 matrix;
	}

	public static class GUILayout {
		// True for the button that Engine.Press named, trailing spaces aside.
		public static bool Button (string text) {
			if (Engine.pressed == null || text.TrimEnd () != Engine.pressed.TrimEnd ()) return false;
			Debug.Log ("Pressed " + text);
			return true;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue) { return prefs.TryGetValue (key, out var value) ? value : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
	}

	// Game Center's stand-in.
	public static class Social {
		public static void ReportScore (long score, string board, Action<bool> callback) {
			Debug.Log ("Game Center: score " + score + " on " + board);
			callback (true);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}
}
