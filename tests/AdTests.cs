using UnityEngine;
using Xunit;

public class AdTests : GameTest {
	static void GameOverSlots (string chartboost, string admob, string banner) {
		Constants.adVersion = 1;
		Constants.fOnGameoverChartbhoost = chartboost;
		Constants.fOnGameoverAdmobFullScreen = admob;
		Constants.fOnGameoverCustomPopup = Constants.fOnGameoverPlayhaven = Constants.fOnGameoverRevmobFullScreen = Constants.fOnGameoverRevmobPopup = "";
		Constants.bOnGameoverAdmob = banner;
		Constants.bOnGameoverRevmob = "";
		Constants.fOnGameoverShowAfterCount = Constants.bOnGameoverShowAfterCount = 1;
	}

	[Fact]
	public void GameOverShowsTheFirstInterstitialInLineAndTheBanner () {
		Object.Instantiate (Resources.Load ("adsWithExternalXml"));
		GameOverSlots ("1", "2", "1");
		Press ("On Game Over");
		Assert.Contains ("Chartboost shows interstitial", Printed);
		Assert.Contains ("AdMob shows banner", Printed);
		Assert.DoesNotContain ("AdMob shows interstitial", Printed);

		Constants.disableAds ();
		Press ("On Game Over");
		Assert.DoesNotContain (" shows ", Printed);
	}
}
