using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts with no objects and a fresh capture of what the game and the stand-ins print.
public abstract class GameTest {
	readonly StringWriter output = new StringWriter ();

	protected GameTest () {
		Engine.Reset ();
		Console.SetOut (output);
	}

	protected string Printed { get { return output.ToString (); } }
	protected void Forget () { output.GetStringBuilder ().Clear (); }
	protected static GameObject UI { get { return GameObject.FindGameObjectWithTag ("UI"); } }

	protected void Press (string label) {
		Forget ();
		Engine.Press (label);
		Engine.Frame ();
	}

	// Runs frames, giving real downloads (a slow name lookup too) up to a minute, until done holds.
	protected static void RunUntil (Func<bool> done) {
		for (var clock = Stopwatch.StartNew (); !done ();) {
			Assert.True (clock.Elapsed.TotalSeconds < 60, "timed out");
			Engine.Frame ();
			Thread.Sleep (1);
		}
	}

	// The bundled settings with one change.
	protected static string Settings (string from, string to) {
		var text = File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Resources", "settings-android.xml"));
		var at = text.IndexOf (from);
		return text.Substring (0, at) + to + text.Substring (at + from.Length);
	}

	// Opens Main, with other settings when given, as the example does.
	protected static void OpenMain (string settings = null) {
		Application.LoadLevel ("Main");
		Engine.Frame ();
		if (settings != null) GameObject.Find ("LoadPlistData").GetComponent<LoadPlistData> ().androidXmlDataFile = new TextAsset (settings);
	}

	protected static void StartGame (string settings = null) {
		OpenMain (settings);
		RunUntil (() => Application.loadedLevelName == "GamePlay");
		Engine.Frame ();
	}
}
