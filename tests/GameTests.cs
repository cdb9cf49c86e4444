using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest {
	/// <summary>
	/// Stands in for a ball landing by sending it a collision with the Plane object.
	/// </summary>
	static void Drop (GameObject ball) { ball.SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("Plane"))); }

	[Fact]
	public void KickScoresAndGameOverReportsTheScoreWhenConnected () {
		StartGame ();
		// Score is static, so it is set to 0 here; one kick then makes it 1, which the Google Play
		// report must show.
		TriggerEnter.Score = 0;
		// Only a connected state should send the score to the leaderboard at game over.
		GooglePlayConnection.state = GPConnectionState.STATE_CONNECTED;
		GameObject.Find ("Char").SendMessage ("Leftplayer");
		// A ball entering the score trigger counts as a kick.
		GameObject.Find ("ScoreTrigger").SendMessage ("OnTriggerEnter", GameObject.Find ("Ball1").GetComponent<Collider> ());
		Assert.Contains ("Char plays animation Kick", Printed);
		// Expects exactly one animation state on Char, playing at double speed.
		Assert.Equal (2f, GameObject.Find ("Char").GetComponent<Animation> ().Cast<AnimationState> ().Single ().speed);
		Drop (GameObject.Find ("Ball1"));
		Engine.Frame ();
		Assert.Contains ("Google Play: score 1 on leaderboard_score", Printed);
	}

	[Fact]
	public void DropEndsTheGameOnce () {
		StartGame ();
		// Clears the flag and disconnects, so this drop must end the game without reporting a
		// score.
		HUD.GameOver = false;
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		var ball1 = GameObject.Find ("Ball1");
		var ball2 = GameObject.Find ("Ball2");
		var hud = GameObject.Find ("HUD").GetComponent<HUD> ();
		// Clears earlier output, so the checks below see only what the drop prints.
		Forget ();
		Drop (ball1);
		Assert.Contains ("Main Camera plays sound crash", Printed);
		// Dropping one ball deactivates both.
		Assert.False (ball1.activeSelf || ball2.activeSelf);
		// The fall animation, the removed buttons and the interstitial only show up after a frame.
		Engine.Frame ();
		Assert.Contains ("Char plays animation fall", Printed);
		Assert.Null (GameObject.Find ("LeftButton"));
		Assert.Null (GameObject.Find ("RightButton"));
		Assert.True (HUD.GameOver);
		Assert.False (GameObject.Find ("Char").GetComponent<Player> ().enabled);
		Assert.DoesNotContain ("Google Play: score", Printed);
		Assert.Equal (Constants.States.OnGameOver, Constants.currentState);
		Assert.Contains ("Chartboost shows interstitial", Printed);
		// The HUD stays off until about a second of game time has passed.
		Assert.False (hud.enabled);
		Engine.Run (1.1f);
		Assert.True (hud.enabled);

		// A second drop after game over must not print "gamev over".
		Forget ();
		Drop (ball1);
		Engine.Frame ();
		Assert.DoesNotContain ("gamev over", Printed);
	}

	[Fact]
	public void SharingDialogPostsOnFacebookAndTwitter () {
		StartGame ();
		// Logged out, so the first share has to log in with these permissions.
		FB.Logout ();
		TriggerEnter.Score = 7;
		GameObject.Find ("Share").SendMessage ("OnClick");
		var dialog = GameObject.Find ("SharingDialog");
		Assert.Contains ("FB.Init completed", Printed);
		dialog.SendMessage ("ShareOnFacebook");
		Engine.Frame ();
		Assert.Contains ("Facebook login: email,publish_actions", Printed);
		Assert.Contains ("Facebook POST me/photos: image=InteractiveConsole.png", Printed);
		Assert.Contains ("Scored 7!", Printed);

		// Once logged in, sharing again posts the photo without another login.
		Forget ();
		dialog.SendMessage ("ShareOnFacebook");
		Engine.Frame ();
		Assert.DoesNotContain ("login", Printed);
		Assert.Contains ("me/photos", Printed);
		// A failed upload falls back to the feed dialog.
		dialog.SendMessage ("Callback", new FBResult ("upload failed"));
		Assert.Contains ("Facebook feed dialog: " + Constants.ratepopubUrl + " | " + Constants.shareFacebook, Printed);

		dialog.SendMessage ("ShareOnTwitter");
		Assert.Contains ("Twitter post with screenshot: " + Constants.shareTwitter, Printed);
		dialog.SendMessage ("Close");
		Assert.Null (GameObject.Find ("SharingDialog"));
	}

	[Fact]
	public void PanelRatesOpensGooglePlayAndBuysNothing () {
		StartGame ();
		// Disconnected, so Leaderboard signs in first; Achievments then finds it signed in.
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		// Press clears the output each time, so each check covers only that button.
		Press ("Rate Us");
		Assert.Contains ("Rate dialog: Rate us | Enjoying the game? Please rate it. | [Rate now] [later] [No thanks] -> " + Constants.ratepopubUrl, Printed);
		Press ("Leaderboard");
		Assert.Contains ("Google Play: signed in", Printed);
		Assert.Contains ("Google Play: leaderboards", Printed);
		Press ("Achievments");
		Assert.DoesNotContain ("signed in", Printed);
		Assert.Contains ("Google Play: achievements", Printed);
		Press ("In app");
		Assert.Contains ("not purchased", Printed);
		Press ("On Game Over");
		Assert.Contains ("Chartboost shows interstitial", Printed);
	}

	[Fact]
	public void PickingALanguageMakesItCurrent () {
		StartGame ();
		var list = GameObject.Find ("Language").GetComponent<UIPopupList> ();
		Assert.Equal (new[] { "English", "Japanese" }, list.items);
		// Setting the popup value switches the localization language at once.
		list.value = "Japanese";
		Assert.Equal ("Japanese", Localization.instance.currentLanguage);
	}
}
