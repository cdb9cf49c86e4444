#if UNITY_IPHONE
using UnityEngine;
using Xunit;

public class IOSTests : GameTest {
	[Fact]
	public void PurchaseAnsweredUnpaidKeepsTheAds () {
		StartGame ();
		IOS_StoreKitManagerScript.PurchaseItem ("com.galbelorstudios.removeads");
		Assert.Contains ("com.galbelorstudios.removeads InAppFailed", Printed);
		Press ("On Game Over");
		Assert.Contains ("Chartboost shows interstitial", Printed);
	}

	[Fact]
	public void APaidAnswerRemovesTheAdsAndHidesTheBanners () {
		StartGame ();
		UI.SendMessage ("InAppSuccessfull", "com.galbelorstudios.removeads");
		Assert.Contains ("Revmob hides banner", Printed);
		Assert.Contains ("AdMob hides banner", Printed);
		Press ("On Game Over");
		Assert.DoesNotContain (" shows ", Printed);
	}

	[Fact]
	public void RestoreIsAnsweredThatNothingWasBought () {
		StartGame ();
		IOS_StoreKitManagerScript.RestoreProducts ();
		Assert.Contains ("RestoreFailed", Printed);
		Assert.True (Constants.shoudDisplayAds ());
	}

	[Fact]
	public void GameOverReportsTheScoreThroughGameCenter () {
		StartGame ();
		TriggerEnter.Score = 3;
		GameObject.Find ("Ball1").SendMessage ("OnCollisionEnter", new Collision (GameObject.Find ("Plane")));
		Engine.Frame ();
		Assert.Contains ("Game Center: score 3 on com.soccer.topscore", Printed);
		Assert.Contains ("Reported score successfully", Printed);
	}
}
#endif
