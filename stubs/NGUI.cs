// Stand-in for the NGUI menu library: the members of its widgets that the scripts call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITexture : MonoBehaviour {
	Texture texture;
	public Texture mainTexture {
		get { return texture; }
		set { texture = value; Debug.Log (gameObject.name + " shows a picture of " + ((Texture2D)value).EncodeToPNG ().Length + " bytes"); }
	}
}

public class EventDelegate {
	readonly Action callback;
	EventDelegate (Action callback) { this.callback = callback; }
	public static void Add (List<EventDelegate> list, Action callback) { list.Add (new EventDelegate (callback)); }
	internal static void Execute (List<EventDelegate> list) { foreach (var d in list.ToArray ()) d.callback (); }
}

public class UIPopupList : MonoBehaviour {
	public static UIPopupList current;
	public List<string> items = new List<string> ();
	public List<EventDelegate> onChange = new List<EventDelegate> ();
	string selection;

	// Choosing a new item makes this list the current one and runs onChange.
	public string value {
		get { return selection; }
		set {
			if (selection == value) return;
			selection = value;
			current = this;
			EventDelegate.Execute (onChange);
		}
	}
}

public static class NGUITools {
	public static void SetActive (GameObject go, bool state) { go.SetActive (state); }
}

public class Localization : MonoBehaviour {
	public static Localization instance;
	public TextAsset[] languages;
	string language;

	void Awake () { instance = this; }

	// Setting it picks that language among languages.
	public string currentLanguage {
		get { return language; }
		set {
			if (Array.Exists (languages, l => l.name == value)) { language = value; Debug.Log ("Language " + value); }
		}
	}
}
