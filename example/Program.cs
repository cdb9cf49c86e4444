// The Unity player's part: opens the first scene, runs the frames, and turns each typed line into
// what a player does: a tap on a button, a kick, a ball that lands, a language picked. A tap calls
// a public method or OnClick, as a button does; nothing typed reaches the store's answers.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

static class Program {
	// Sleeps a little per frame, so real downloads can finish.
	static void Run (float seconds) {
		for (var end = Engine.time + seconds; Engine.time < end; Thread.Sleep (5)) Engine.Frame ();
	}

	static void Main (string[] args) {
		Application.LoadLevel ("Main");
		Engine.Frame ();
		if (args.Length > 0)
			GameObject.Find ("LoadPlistData").GetComponent<LoadPlistData> ().androidXmlDataFile = new TextAsset (File.ReadAllText (args[0]));
		// Real seconds: a slow name lookup for the remote settings may hold the start a while.
		for (var clock = Stopwatch.StartNew (); Application.loadedLevelName != "GamePlay"; Run (1))
			if (clock.Elapsed.TotalSeconds > 60) { Console.WriteLine ("GamePlay did not open"); return; }
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			var split = line.LastIndexOf (' ');
			var target = split > 0 ? GameObject.Find (line.Substring (0, split)) : null;
			var method = line.Substring (split + 1);
			if (line == "kick") {
				if (GameObject.Find ("LeftButton")) {
					GameObject.Find ("Char").SendMessage ("Leftplayer");
					GameObject.Find ("ScoreTrigger").SendMessage ("OnTriggerEnter", GameObject.Find ("Ball1").GetComponent<Collider> ());
				}
			} else if (line == "drop") {
				var ball = GameObject.Find ("Ball1");
				if (ball) ball.SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("Plane")));
			} else if (line.StartsWith ("pick ")) {
				var list = GameObject.Find ("Language").GetComponent<UIPopupList> ();
				if (list.items.Contains (line.Substring (5))) list.value = line.Substring (5);
			} else if (target && (method == "OnClick" || target.GetComponents<MonoBehaviour> ().Any (b => b.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance) != null)))
				target.SendMessage (method);
			else Engine.Press (line);
			Run (2);
		}
	}
}
