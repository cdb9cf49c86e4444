// Stand-in for the Facebook SDK for Unity: sign-in always succeeds; posts and dialogs are printed.
using System;
using UnityEngine;

namespace Facebook {
	public enum HttpMethod { POST }
}

public class FBResult {
	public readonly string Error;
	public FBResult (string error) { Error = error; }
}

public static class FB {
	public static bool IsLoggedIn;

	public static void Init (Action onInitComplete, Action<bool> onHideUnity, string authResponse) { onInitComplete (); }

	/// <summary>
	/// Logs in at once without a dialog, unlike the SDK, which asks the user and answers later.
	/// </summary>
	public static void Login (string scope, Action<FBResult> callback) {
		IsLoggedIn = true;
		Debug.Log ("Facebook login: " + scope);
		callback (new FBResult (null));
	}

	public static void Logout () { IsLoggedIn = false; }

	public static void API (string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData) {
		Debug.Log ("Facebook " + method + " " + query + ": " + string.Join (", ", formData.fields));
		callback (new FBResult (null));
	}

	public static void Feed (string link = "", string linkName = "", string linkCaption = "") {
		Debug.Log ("Facebook feed dialog: " + link + " | " + linkName + " | " + linkCaption);
	}
}
