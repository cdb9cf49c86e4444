// Stand-ins for the ad networks' plugins (Chartboost, AdMob, Revmob, PlayHaven) on the "UI"
// object. An ad that shows is printed and clears its display flag, so the next in line is skipped.
using UnityEngine;

static class AdNetwork {
	internal static void Show (string network, string kind, string appId) {
		Debug.Log (network + " shows " + kind + " (app " + appId + ")");
		if (kind == "banner") Constants.shouldBannerAdDisplay = false;
		else Constants.shouldAdDisplay = false;
	}
}

public class ChartbhoostUIManager : MonoBehaviour {
	public void ShowChartBhoostInterstitial () { AdNetwork.Show ("Chartboost", "interstitial", Constants.chartbhoostAppID); }
	public void ShowChartBhoostMoreGames () { AdNetwork.Show ("Chartboost", "more games", Constants.chartbhoostAppID); }
}

public class AdmobUIManager : MonoBehaviour {
	public void ShowInterstitalAdmob () { AdNetwork.Show ("AdMob", "interstitial", Constants.admobIntersitialId); }
	public void showAdmobBanner () { AdNetwork.Show ("AdMob", "banner", Constants.admobBannerId); }
	public void HideAdmobBanner () { Debug.Log ("AdMob hides banner"); }
}

public class RevmobUIManager : MonoBehaviour {
	public void ShowRevmobInterstital () { AdNetwork.Show ("Revmob", "interstitial", Constants.revmobAppID); }
	public void ShowRevmobBanner () { AdNetwork.Show ("Revmob", "banner", Constants.revmobAppID); }
	public void HideRevmobBanner () { Debug.Log ("Revmob hides banner"); }
}

public class PlayHavenUIManger : MonoBehaviour {
	public void ShowPlayhavenInterstital () { AdNetwork.Show ("PlayHaven", "interstitial", Constants.playhavenAppID); }
	public void ShowPlayhavenOnBecomeActive () { AdNetwork.Show ("PlayHaven", "interstitial", Constants.playhavenAppID); }
	public void ShowPlayhavenMoreGames () { AdNetwork.Show ("PlayHaven", "more games", Constants.playhavenAppID); }
}

// AdMob's iOS plugin.
public class AdMobManager {
	public static readonly AdMobManager instance = new AdMobManager ();
	public void hide () { Debug.Log ("AdMob hides banner"); }
}
