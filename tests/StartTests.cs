using UnityEngine;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void StartReadsTheBundledSettingsThenOpensGamePlayKeepingTheAdsObject () {
		StartGame ();
		Assert.Contains ("WWW Error", Printed);
		Assert.Contains ("local file open", Printed);
		Assert.Equal ("cb-app-id", Constants.chartbhoostAppID);
		Assert.Equal ("admob-interstitial-id", Constants.admobIntersitialId);
		Assert.Equal (1f, Constants.adVersion);
		Assert.Equal ("2", Constants.fOnGameoverChartbhoost);
		Assert.Equal (1f, Constants.bOnGameoverShowAfterCount);
		Assert.Equal ("2", Constants.moreScreensPlayhaven);
		Assert.StartsWith ("I kept the ball up", Constants.shareTwitter);
		Assert.Equal (10, Constants.secondBallTime);
		Assert.NotNull (GameObject.Find ("Char"));
		Assert.Equal ("IOS_StoreKitManager", UI.name);
		Assert.NotNull (UI.GetComponent<AdManager> ());
	}

	[Fact]
	public void ARateThatIsNotANumberStopsTheStartBeforeGamePlay () {
		OpenMain (Settings ("<real>1</real>", "<real>often</real>"));
		RunUntil (() => Printed.Contains ("FormatException"));
		Engine.Run (1);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Null (UI);
	}
}
