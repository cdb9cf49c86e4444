using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdTests : GameTest {
	/// <summary>
	/// Chartboost and AdMob full-screen values and the AdMob banner come from the arguments. Every
	/// other game-over network is blanked out of line, and both show-after counts are 1 so ads show
	/// on the first game over.
	/// </summary>
	static void GameOverSlots (string chartboost, string admob, string banner) {
		Constants.adVersion = 1;
		Constants.fOnGameoverChartbhoost = chartboost;
		Constants.fOnGameoverAdmobFullScreen = admob;
		Constants.fOnGameoverCustomPopup = Constants.fOnGameoverPlayhaven = Constants.fOnGameoverRevmobFullScreen = Constants.fOnGameoverRevmobPopup = "";
		Constants.bOnGameoverAdmob = banner;
		Constants.bOnGameoverRevmob = "";
		Constants.fOnGameoverShowAfterCount = Constants.bOnGameoverShowAfterCount = 1;
	}

	/// <summary>
	/// Binding port 0 makes the system choose an unused port. The listener stops at once so only
	/// the number is kept, and the URL ends in a slash, as HttpListener prefixes require.
	/// </summary>
	static string FreeAddress () {
		var socket = new TcpListener (IPAddress.Loopback, 0);
		socket.Start ();
		var port = ((IPEndPoint)socket.LocalEndpoint).Port;
		socket.Stop ();
		return "http://127.0.0.1:" + port + "/";
	}

	[Fact]
	public void GameOverShowsTheFirstInterstitialInLineAndTheBanner () {
		Object.Instantiate (Resources.Load ("adsWithExternalXml"));
		// Chartboost is first in line with 1, AdMob second with 2, and the AdMob banner is on.
		GameOverSlots ("1", "2", "1");
		Press ("On Game Over");
		Assert.Contains ("Chartboost shows interstitial", Printed);
		Assert.Contains ("AdMob shows banner", Printed);
		Assert.DoesNotContain ("AdMob shows interstitial", Printed);

		Constants.disableAds ();
		Press ("On Game Over");
		// This passes only because Printed holds just the lines since the previous press; the
		// first press did print " shows ".
		Assert.DoesNotContain (" shows ", Printed);
	}

	[Fact]
	public void EachOtherStateShowsWhatTheSettingsSay () {
		StartGame ();
		Press ("On Game Become Active");
		Assert.Contains ("Chartboost shows interstitial", Printed);
		Assert.Contains ("AdMob shows banner", Printed);
		Assert.DoesNotContain ("AdMob shows interstitial", Printed);
		Press ("On Playing");
		Assert.Contains ("AdMob hides banner", Printed);
		Assert.Contains ("Revmob hides banner", Printed);
		Press ("More Screens");
		Assert.Contains ("Chartboost shows more games", Printed);
		// More games shows only Chartboost's screen; PlayHaven prints nothing at all.
		Assert.DoesNotContain ("PlayHaven", Printed);
		Press ("On Pause");
		Assert.DoesNotContain (" shows ", Printed);
		Assert.DoesNotContain (" hides ", Printed);
	}

	[Fact]
	public void RatesSlotsAndVersionDecideWhatShows () {
		Object.Instantiate (Resources.Load ("adsWithExternalXml"));
		// With Chartboost blank, AdMob's interstitial moves up, and a blank banner slot shows no
		// banner.
		GameOverSlots ("", "2", "");
		Press ("On Game Over");
		Assert.Contains ("AdMob shows interstitial", Printed);
		Assert.DoesNotContain ("Chartboost", Printed);
		Assert.DoesNotContain ("banner", Printed);

		GameOverSlots ("1", "2", "1");
		// Counts of 0 stop every ad even with all slots filled.
		Constants.fOnGameoverShowAfterCount = Constants.bOnGameoverShowAfterCount = 0;
		Press ("On Game Over");
		Assert.DoesNotContain (" shows ", Printed);

		GameOverSlots ("1", "2", "1");
		// An adVersion of 0.9 also shows nothing, where 1 did.
		Constants.adVersion = 0.9f;
		Press ("On Game Over");
		Assert.DoesNotContain (" shows ", Printed);

		GameOverSlots ("first", "2", "1");
		Constants.currentState = Constants.States.OnGameOver;
		// ChangeState is called directly, with the state set by hand, so the FormatException from
		// the non-number slot reaches the test instead of being logged by SendMessage.
		Assert.Throws<FormatException> (() => UI.GetComponent<AdManager> ().ChangeState ());
	}

	[Fact]
	public void CustomPopUpShowsTheDownloadedPictureAndOpensItsUrl () {
		var address = FreeAddress ();
		var server = new HttpListener ();
		server.Prefixes.Add (address);
		server.Start ();
		var picture = new byte[] { 137, 80, 78, 71 };
		// Answers only the first request, writing the bytes and closing the response.
		server.GetContextAsync ().ContinueWith (t => { t.Result.Response.OutputStream.Write (picture); t.Result.Response.Close (); });
		StartGame (Settings ("https://game-config.example/ads/custom-popup.png", address + "ad.png"));
		// Waiting for the WWW Ok line makes sure the picture is there before game over.
		RunUntil (() => Printed.Contains ("WWW Ok"));
		Press ("On Game Over");
		var ad = GameObject.Find ("CustomAd(Clone)");
		Assert.Equal (picture, ((Texture2D)ad.GetComponent<UITexture> ().mainTexture).EncodeToPNG ());
		// The custom pop-up takes the place of every interstitial at game over.
		Assert.DoesNotContain ("interstitial", Printed);

		ad.SendMessage ("OpenUrl");
		Assert.Contains ("OpenURL " + Constants.custompopUrl, Printed);
		// Find returns null because Destroy removes the object from the list Find searches.
		Assert.Null (GameObject.Find ("CustomAd(Clone)"));
		server.Stop ();
	}

	[Fact]
	public void AFailedPictureDownloadShowsNoPopUpAndIsTriedAgain () {
		// Set before the prefab is made so this is the address fetched; nothing listens there, so
		// the download fails.
		Constants.custompopLink = FreeAddress () + "ad.png";
		Object.Instantiate (Resources.Load ("adsWithExternalXml"));
		GameOverSlots ("2", "", "");
		// The custom pop-up is first in line and Chartboost second.
		Constants.fOnGameoverCustomPopup = "1";
		RunUntil (() => Printed.Contains ("WWW Error"));
		Press ("On Game Over");
		Assert.Null (GameObject.Find ("CustomAd(Clone)"));
		Assert.Contains ("WWW url " + Constants.custompopLink, Printed);
		// With no picture the pop-up is skipped and Chartboost shows instead. The WWW url line,
		// printed during this press, shows the picture was requested again.
		Assert.Contains ("Chartboost shows interstitial", Printed);
	}
}
