// Stand-in for the Android native plugin: Google Play sign-in and its leaderboard and achievements
// screens, the rate-us dialog, and billing, which always answers unpaid.
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public static class GooglePlayConnection {
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

	public static bool CheckState () { return state == GPConnectionState.STATE_CONNECTED; }

	/// <summary>
	/// Connects at once and never fails; the plugin's connect starts an asynchronous sign-in that
	/// can fail.
	/// </summary>
	public static void connect () {
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log ("Google Play: signed in");
	}
}

public static class Singletone<T> where T : new() {
	public static readonly T instance = new T ();
}

public class GooglePlayManager {
	public void submitScore (string leaderboardId, long score) { Debug.Log ("Google Play: score " + score + " on " + leaderboardId); }
	public void showLeaderBoardsUI () { Debug.Log ("Google Play: leaderboards"); }
	public void showAchivmentsUI () { Debug.Log ("Google Play: achievements"); }
}

public static class AndroidRateUsPopUpManager {
	public static void Create (string title, string message, string url, string yes, string later, string no) {
		Debug.Log ("Rate dialog: " + title + " | " + message + " | [" + yes + "] [" + later + "] [" + no + "] -> " + url);
	}
}

public static class GameBillingManager {
	public static void purchase (string productId) { Debug.Log ("Google Play billing: " + productId + " not purchased"); }
}
