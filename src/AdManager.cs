/*
 * Chooses and shows ads when the game changes state, driven by static settings in Constants.
 * ChangeState reads Constants.currentState, rolls a random number against a per-state threshold,
 * then loops a priority counter through Constants.adPriorityNumber. On each pass it calls a
 * dispatcher (IOnGameoverAd, BOnGameoverAd, IOnBecomeActiveAd, BOnBecomeActiveAd or MoreGames).
 * Each dispatcher shows every network whose configured priority string equals the current counter.
 * The dispatchers reach the ad managers through components on the object tagged "UI", so that
 * object must exist with those components attached.
 */
using UnityEngine;
using System.Collections;

public class AdManager : MonoBehaviour {

	void Start () {
	
		// Hold only waits two seconds and ends, and Start does not wait on it, so the two prefabs
		// below are created at once.
		StartCoroutine ("Hold");
		// These prefabs come from a Resources folder, so the paths must match asset locations
		// under Resources.
		Instantiate (Resources.Load ("AdsManager/CBManager"));
		Instantiate (Resources.Load ("AdsManager/PlayHavenManger"));
	}


	void Update () {
	
	}

	public void UpdateKeys(){

	}

	IEnumerator Hold(){
		yield return new WaitForSeconds(2);
	}
	
	private float findRandomNumber(){
		// Unity's float Random.Range includes both ends, so this returns a value from 0 to 1
		// inclusive.
		return Random.Range (0.00f, 1.00f);
	}

	public void ChangeState(){
		Debug.Log ("/////////////current version vlaues " + Constants.adVersion);
		// Nothing is shown unless adVersion is at least 1 and shoudDisplayAds() allows it, so both
		// gates apply to every state below.
		if ((Constants.adVersion >= 1.00f) && Constants.shoudDisplayAds()) {

			Debug.Log ("/////////////current version vlaues " + Constants.adVersion);
			if (Constants.currentState == Constants.States.OnGameOver) {
				
				// The threshold works as a probability: with fOnGameoverShowAfterCount at 0.3,
				// about 30% of rolls pass. A value of 1 or more always passes and a negative value
				// never does.
				if(Constants.fOnGameoverShowAfterCount >= findRandomNumber()){
					Constants.shouldAdDisplay = true;
					// The counter runs from 1 to 6, so networks fire in ascending priority order.
					// For example, Admob set to "1" and Chartboost to "2" shows Admob on pass 1
					// and Chartboost on pass 2. A priority outside 1–6 is never matched.
					for(int i = 1 ; i < 7 ; i++){
						Constants.adPriorityNumber = i;
						IOnGameoverAd();
					}
				}
				// The banner roll is separate from the interstitial roll, so either, both or
				// neither may show.
				if(Constants.bOnGameoverShowAfterCount >= findRandomNumber()){
					Constants.shouldBannerAdDisplay = true;
					// The banner priorities are only checked for values 1 to 4.
					for(int i = 1; i < 5; i++){
						Constants.adPriorityNumber = i;
						BOnGameoverAd();
					}
				}
				
			} else if (Constants.currentState == Constants.States.OnPlaying) {
				// When play resumes, this hides the Admob and Revmob banners regardless of which
				// one was shown.
				HideBannerAds ();
			} else if (Constants.currentState == Constants.States.OnBecomeActive) {
				if (Constants.fOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
					Constants.shouldAdDisplay = true;
					for (int i = 1; i < 7; i++) {
						Constants.adPriorityNumber = i;
						IOnBecomeActiveAd ();
					}
				} 
				if (Constants.bOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
					Constants.shouldBannerAdDisplay = true;
					for (int i = 1; i < 5; i++) {
						Constants.adPriorityNumber = i;
						BOnBecomeActiveAd ();
					}
				} 
				
			} else if (Constants.currentState == Constants.States.OnMoreScreens) {
				
				Debug.Log ("/////////////more screens " + Constants.moreScreenShowAfterCount);
				// Unlike the other states, this one has no random roll, and its priorities are
				// only checked for values 1 and 2.
				Constants.shouldAdDisplay = true;
				for(int i = 1; i<3; i++){
					Constants.adPriorityNumber = i;
					MoreGames ();
				}
			}
			
		}
	}
	
	public void IOnGameoverAd(){
		
		// An empty setting skips the network. Any non-empty setting must parse as an integer, or
		// int.Parse throws FormatException. The shouldAdDisplay flag set in ChangeState must also
		// be true.
		if(Constants.fOnGameoverChartbhoost != string.Empty && int.Parse(Constants.fOnGameoverChartbhoost) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			Debug.Log("---------->>>>IOnGameoverAd");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		if(Constants.fOnGameoverCustomPopup != string.Empty && int.Parse(Constants.fOnGameoverCustomPopup) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<CustomPopUp>().DisplayCustomPopup();
		} 
		if(Constants.fOnGameoverAdmobFullScreen != string.Empty && int.Parse(Constants.fOnGameoverAdmobFullScreen) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			Debug.Log("---------->>>>IOnGameoverAd");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		} 
		if(Constants.fOnGameoverRevmobFullScreen != string.Empty && int.Parse(Constants.fOnGameoverRevmobFullScreen) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			Debug.Log("///////////  ads  game over intestital revmob called");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager>().ShowRevmobInterstital();
		} 
		if(Constants.fOnGameoverRevmobPopup != string.Empty && int.Parse(Constants.fOnGameoverRevmobPopup) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
		} 
		if(Constants.fOnGameoverPlayhaven != string.Empty && int.Parse(Constants.fOnGameoverPlayhaven) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		} 

		
	}
	/// <summary>
	/// This mirrors the interstitial dispatcher but is gated by shouldBannerAdDisplay and reads the
	/// game-over banner settings.
	/// </summary>
	public void BOnGameoverAd(){
		if(Constants.bOnGameoverAdmob != string.Empty && int.Parse(Constants.bOnGameoverAdmob) == Constants.adPriorityNumber && Constants.shouldBannerAdDisplay){
			Debug.Log("///////////  ads  game over admob banner ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		if(Constants.bOnGameoverRevmob != string.Empty && int.Parse(Constants.bOnGameoverRevmob) == Constants.adPriorityNumber && Constants.shouldBannerAdDisplay){
			Debug.Log("///////////  ads  game over revmob banner ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager>().ShowRevmobBanner();
		}
	}
	/// <summary>
	/// This uses the same matching rule as IOnGameoverAd, with the become-active settings.
	/// Playhaven calls ShowPlayhavenOnBecomeActive here instead of the plain interstitial.
	/// </summary>
	public void IOnBecomeActiveAd(){
		if(Constants.fOnBecomeActiveChartbhoost != string.Empty && int.Parse(Constants.fOnBecomeActiveChartbhoost)== Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
		}
		if(Constants.fOnBecomeActiveCustomPopup != string.Empty && int.Parse(Constants.fOnBecomeActiveCustomPopup) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<CustomPopUp>().DisplayCustomPopup();
		} 
		if(Constants.fOnBecomeActiveAdmobFullScreen != string.Empty && int.Parse(Constants.fOnBecomeActiveAdmobFullScreen) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
		} 
		if(Constants.fOnBecomeActiveRevmobFullScreen != string.Empty && int.Parse(Constants.fOnBecomeActiveRevmobFullScreen) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager>().ShowRevmobInterstital();
		} 
		if(Constants.fOnBecomeActiveRevmobPopup != string.Empty && int.Parse(Constants.fOnBecomeActiveRevmobPopup) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
		} 
		if(Constants.fOnBecomeActivePlayhaven != string.Empty && int.Parse(Constants.fOnBecomeActivePlayhaven) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenOnBecomeActive();
		} 
	}
	/// <summary>
	/// This matches the become-active banner priorities against the counter, gated by
	/// shouldBannerAdDisplay.
	/// </summary>
	public void BOnBecomeActiveAd(){
		if(Constants.bOnBecomeActiveAdmob != string.Empty && int.Parse(Constants.bOnBecomeActiveAdmob) == Constants.adPriorityNumber && Constants.shouldBannerAdDisplay){
			
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
		}
		if(Constants.bOnBecomeActiveRevmob != string.Empty && int.Parse(Constants.bOnBecomeActiveRevmob) == Constants.adPriorityNumber && Constants.shouldBannerAdDisplay){
			
			GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager>().ShowRevmobBanner();
		}
	}

	public void HideBannerAds(){
		Debug.Log("///////////  ads  game over hide banner ad function clled. " +Constants.admobBannerId);
		// Each call searches the scene for the "UI" tag again, so a missing tagged object or
		// component causes a null reference here.
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().HideAdmobBanner ();
		GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager> ().HideRevmobBanner ();
	}

	public void MoreGames(){

		// Both networks use the same priority rule as the other dispatchers, but call their
		// more-games displays.
		if(Constants.moreScreensChartbhoost != string.Empty && int.Parse(Constants.moreScreensChartbhoost) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			Debug.Log("///////////  ads  more screenchartbhooost ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostMoreGames();
		}
		if(Constants.moreScreensPlayhaven != string.Empty && int.Parse(Constants.moreScreensPlayhaven) == Constants.adPriorityNumber && Constants.shouldAdDisplay){
			Debug.Log("///////////  ads  more screenplayhaven ad called ");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenMoreGames();
		}
	}
}
