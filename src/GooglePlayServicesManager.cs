using UnityEngine;

public class GooglePlayServicesManager : MonoBehaviour
{
	/// <summary>
	/// Connects to Google Play, then opens the UI that what names: "leaderboard" or "achievements".
	/// </summary>
	public void intializeGooglePlayServices (string what)
	{
		GooglePlayConnection.connect ();
		if (what == "leaderboard")
			Singletone<GooglePlayManager>.instance.showLeaderBoardsUI ();
		else if (what == "achievements")
			Singletone<GooglePlayManager>.instance.showAchivmentsUI ();
	}
}
