/*
 * Draws a debug panel of immediate-mode GUI buttons that trigger the ad, rating, Google Play and
 * billing features by hand. Each state button assigns Constants.currentState before it calls
 * ChangeState on the UI-tagged object's AdManager, which is the same sequence Player uses on game
 * over.
 */
using UnityEngine;

public class UIHandling : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Scales every button drawn after it by two, in both size and position.
		GUI.matrix = Matrix4x4.Scale(new Vector3(2f, 2f, 2f));
	
		if(GUILayout.Button("On Game Become Active "))
		{
			Constants.currentState = Constants.States.OnBecomeActive;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if(GUILayout.Button("On Playing "))
		{
			Constants.currentState = Constants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if(GUILayout.Button("On Game Over "))
		{
			Constants.currentState = Constants.States.OnGameOver;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if(GUILayout.Button("On Pause "))
		{
			Constants.currentState = Constants.States.OnPause;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if(GUILayout.Button("More Screens"))
		{
			Constants.currentState = Constants.States.OnMoreScreens;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if(GUILayout.Button("Rate Us"))
		{
			AndroidRateUsPopUpManager.Create(Constants.ratepopubTitle,Constants.ratepopubMessage,Constants.ratepopubUrl,Constants.ratepopubOkButtonText,"later",Constants.ratepopubCancelButtonText);
		}
		
		if(GUILayout.Button("Leaderboard"))
		{
			// When not connected, this passes "leaderboard" to the Google Play initializer instead
			// of opening the leaderboard screen directly.
			if(!GooglePlayConnection.CheckState())
			{	
				GameObject.FindGameObjectWithTag("UI").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("leaderboard");
			}
			else
			{
				Singletone<GooglePlayManager>.instance.showLeaderBoardsUI();	
			}
		}	
		if(GUILayout.Button("Achievments"))
		{	
			// This follows the same pattern as the leaderboard button, with "achievements" as the
			// argument.
			if(!GooglePlayConnection.CheckState())
			{
				GameObject.FindGameObjectWithTag("UI").GetComponent<GooglePlayServicesManager>().intializeGooglePlayServices("achievements");
			}
			else
			{
				Singletone<GooglePlayManager>.instance.showAchivmentsUI();	
			}
		}	
		if(GUILayout.Button("In app"))
		{
			// Starts a purchase of the remove-ads product through GameBillingManager.
			GameBillingManager.purchase("com.galbelorstudios.removeads");
		}
	}
	
}
