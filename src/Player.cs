/*
 * Drives the player character: Update polls Juggling.PlayerDie, and on the frame it turns true it
 * plays the fall animation, hides the control buttons, reports the score to Game Center on iOS and
 * to Google Play when connected, and switches ads to the game-over state. The flag is cleared and
 * the Player on "Char" is disabled, so the sequence runs once.
 */
using UnityEngine;
using System.Collections;
using System;

public class Player : MonoBehaviour 
{
	void Leftplayer()
	{
		this.gameObject.GetComponent<Animation>().Play("Kick");
		// Sets every clip on the component to double speed, not just Kick, and that speed carries
		// over to later clips such as fall.
		foreach(AnimationState state in this.gameObject.GetComponent<Animation>())
		{
			state.speed = 2f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Juggling.PlayerDie) 
		{
			this.gameObject.GetComponent<Animation>().Play("fall");
			GameObject.Find("RightButton").SetActive(false);
			GameObject.Find("LeftButton").SetActive(false);
			HUD.GameOver = true;
			Juggling.PlayerDie = false;
			GameObject.Find("Char").GetComponent<Player>().enabled = false;
			StartCoroutine(Delay());

			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				ReportScore(TriggerEnter.Score,"com.soccer.topscore");
			}
			
			if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
			{
				Singletone<GooglePlayManager>.instance.submitScore("leaderboard_score",TriggerEnter.Score);
			}


			Debug.Log("////////////  gamev over");
			GameObject ad = GameObject.FindGameObjectWithTag("UI") ;
			if(ad)
			{
				Constants.shouldAdDisplay = true;
				Constants.currentState = Constants.States.OnGameOver;	
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
			Debug.Log("////////////  gamev over");
		}
	}
	System.Collections.IEnumerator Delay()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("HUD").GetComponent<HUD>().enabled = true;
		StopCoroutine("Delay");
	}

	private void ReportScore(long score, string leaderboardID) 
	{
		
		Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
		Social.ReportScore(score, leaderboardID, (bool success) => {
			Debug.Log(success ? "Reported score successfully" : "Failed to report score");
		});
	}
}
