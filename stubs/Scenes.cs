// Stand-in for the game's scenes, which are not written: lays out, for Application.LoadLevel, just
// the objects that the scripts find by name or that the example drives.
using System;
using System.IO;
using UnityEngine;

static class Scenes {
	static GameObject Make (string name, params Type[] components) {
		var go = new GameObject (name);
		foreach (var type in components) go.AddComponent (type);
		return go;
	}

	static TextAsset Asset (string name, string text) { return new TextAsset (text) { name = name }; }

	internal static void Lay (string level) {
		if (level == "Main") {
			var file = Path.Combine (AppContext.BaseDirectory, "Resources", "settings-android.xml");
			Make ("LoadPlistData", typeof(LoadPlistData)).GetComponent<LoadPlistData> ().androidXmlDataFile = Asset ("settings-android", File.ReadAllText (file));
		} else if (level == "GamePlay") {
			Make ("Main Camera", typeof(AudioController), typeof(AudioSource)).GetComponent<AudioController> ().crashSound = new AudioClip { name = "crash" };
			Make ("Char", typeof(Player), typeof(Animation));
			var juggling = Make ("Ball1", typeof(Juggling), typeof(Collider)).GetComponent<Juggling> ();
			juggling.Ball1 = juggling.gameObject;
			juggling.Ball2 = Make ("Ball2", typeof(Collider));
			Make ("Plane");
			Make ("ScoreTrigger", typeof(TriggerEnter));
			Make ("HUD", typeof(HUD)).GetComponent<HUD> ().enabled = false;
			Make ("LeftButton");
			Make ("RightButton");
			var dialog = new GameObject ("SharingDialog");
			dialog.SetActive (false);
			dialog.AddComponent<SharingDialogListener> ();
			Make ("Share", typeof(UIButtonActivate)).GetComponent<UIButtonActivate> ().target = dialog;
			var localization = Make ("Localization", typeof(Localization)).GetComponent<Localization> ();
			localization.languages = new[] { Asset ("English", ""), Asset ("Japanese", "") };
			localization.currentLanguage = "English";
			Make ("Language", typeof(LanguageSelection));
		}
	}
}
