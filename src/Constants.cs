/*
 * Holds process-wide static settings: ad network IDs, pop-up texts, per-state ad slot values with
 * show-after counts, share texts, a ball timer and the current game state. Every field is static,
 * so all scripts share one copy, and a value set anywhere is seen everywhere until the process
 * ends. Every string field starts empty, not null. Only the remove-ads choice is persisted,
 * through PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// The settings every script reads: filled from the settings file by LoadPlistData.
/// </summary>
public class Constants
{
	/// <summary>
	/// The enum's first value is the default, so currentState starts as OnBecomeActive until
	/// something sets it.
	/// </summary>
	public enum States { OnBecomeActive, OnPlaying, OnGameOver, OnPause, OnMoreScreens }

	public static States currentState;
	public static float adVersion;
	public static int adPriorityNumber;
	public static bool shouldAdDisplay;
	public static bool shouldBannerAdDisplay;

	public static string chartbhoostAppID = string.Empty;
	public static string chartbhoostAppSignature = string.Empty;
	public static string flurryAppID = string.Empty;
	public static string facebookPageID = string.Empty;
	public static string admobBannerId = string.Empty;
	public static string admobIntersitialId = string.Empty;
	public static string playhavenAppID = string.Empty;
	public static string playhavenAppSecret = string.Empty;
	public static string revmobAppID = string.Empty;

	public static string custompopLink = string.Empty;
	public static string custompopTitle = string.Empty;
	public static string custompopMessage = string.Empty;
	public static string custompopOkButtonText = string.Empty;
	public static string custompopCancelButtonText = string.Empty;
	public static string custompopUrl = string.Empty;

	public static string ratepopubTitle = string.Empty;
	public static string ratepopubMessage = string.Empty;
	public static string ratepopubOkButtonText = string.Empty;
	public static string ratepopubCancelButtonText = string.Empty;
	public static string ratepopubUrl = string.Empty;
	public static string ratepopubRateMeAfter = string.Empty;

	public static string bOnBecomeActiveAdmob = string.Empty;
	public static string bOnBecomeActiveRevmob = string.Empty;
	public static float bOnBecomeActiveShowAfterCount;
	public static string bOnGameoverAdmob = string.Empty;
	public static string bOnGameoverRevmob = string.Empty;
	public static float bOnGameoverShowAfterCount;

	/// <summary>
	/// Slot values stay strings. The tests use "1" and "2" for order in line and "" for a network
	/// left out, and they expect a FormatException for a non-number.
	/// </summary>
	public static string fOnBecomeActiveChartbhoost = string.Empty;
	public static string fOnBecomeActiveCustomPopup = string.Empty;
	public static string fOnBecomeActiveAdmobFullScreen = string.Empty;
	public static string fOnBecomeActivePlayhaven = string.Empty;
	public static string fOnBecomeActiveRevmobFullScreen = string.Empty;
	public static string fOnBecomeActiveRevmobPopup = string.Empty;
	public static float fOnBecomeActiveShowAfterCount;
	public static string fOnGameoverChartbhoost = string.Empty;
	public static string fOnGameoverCustomPopup = string.Empty;
	public static string fOnGameoverAdmobFullScreen = string.Empty;
	public static string fOnGameoverPlayhaven = string.Empty;
	public static string fOnGameoverRevmobFullScreen = string.Empty;
	public static string fOnGameoverRevmobPopup = string.Empty;
	/// <summary>
	/// The tests expect a show-after count of 1 to let game-over ads show, and 0 to show none.
	/// </summary>
	public static float fOnGameoverShowAfterCount;

	public static string moreScreensChartbhoost = string.Empty;
	public static string moreScreensPlayhaven = string.Empty;
	public static float moreScreenShowAfterCount;

	public static string shareFacebook = string.Empty;
	public static string shareTwitter = string.Empty;
	public static string shareGooglePlus = string.Empty;

	public static int secondBallTime;

	// The remove-ads purchase is kept in PlayerPrefs, so it outlives the session.
	public static bool shoudDisplayAds ()
	{
		// A missing key reads as 0, so ads display until disableAds stores 1.
		return PlayerPrefs.GetInt ("adsRemoved", 0) == 0;
	}

	public static void disableAds ()
	{
		// Only the stored flag changes; the tests expect later state changes to show no ads.
		PlayerPrefs.SetInt ("adsRemoved", 1);
	}
}
