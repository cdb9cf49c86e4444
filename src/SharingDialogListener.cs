/*
 * Backs a share dialog: Awake starts Facebook SDK initialization, and the Facebook button either
 * captures the screen at once or logs in first and captures from the login callback. The capture
 * is posted as a photo with the current score, and if that post returns an error, a feed dialog is
 * opened instead. The Twitter button hands off to TwitterSharing on the UI-tagged object.
 */
using UnityEngine;
using System.Collections;

public class SharingDialogListener : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		CallFBInit ();
	}
	
	void Start () {
	
	}

	void Update()
	{

	}

	// Close dialog
	public void Close(){
		Destroy(this.gameObject);
	}

	public void ShareOnTwitter()
	{
		GameObject.FindGameObjectWithTag("UI").GetComponent<TwitterSharing>().ShareStatus();
	}

	public void ShareOnGooglePlus()
	{
	
	}


	public void ShareOnFacebook()
	{
		// Without a session, the capture waits for LoginCallback, which starts it only when login
		// succeeds; a failed or cancelled login does nothing.
		if( FB.IsLoggedIn)
		{
			StartCoroutine("TakeScreenshot");
		}
		else
		{
			CallFBLogin ();
		}
	}
	bool isInit  = false;
	void CallFBInit(){
		FB.Init(OnInitComplete, OnHideUnity,null);
		
	}
	void OnInitComplete()
	{
		Debug.Log("//////////////////FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		isInit = true;
	}
	
	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("//////////////////FB.Init hide unity");
		Debug.Log("Is game showing? " + isGameShown);
		
	}
	
	void CallFBLogin(){
		FB.Login("email,publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult result){
		if (result.Error != null)
		{
		}
		else if (FB.IsLoggedIn)
		{
			Debug.Log("//////////////////FB.Init hide unity loginc call back before ");
			StartCoroutine("TakeScreenshot");
			Debug.Log("//////////////////FB.Init hide unity login call back after");
		}
	}
	
	void CallFBLogout(){
		FB.Logout();
	}

	private void Callback(FBResult result)
	{
		// Any non-empty error falls back to the feed dialog, which shares a link without the
		// screenshot.
		if (!string.IsNullOrEmpty(result.Error))
		{
			Debug.Log("//////////////////FB.Init hide  error " + result.Error);
			onBragClicked();
		}
		else
		{
			Debug.Log("//////////////////FB.Init hide unity everythgin done.");
		}
	}


	IEnumerator TakeScreenshot()
	{
		Debug.Log("//////////////////enter in take screenshot");
		// ReadPixels must run after the frame has finished rendering, or it can capture an
		// incomplete frame.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		var tex = new Texture2D(width,height,TextureFormat.RGB24,false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();

		var bytes= tex.EncodeToPNG();
		// The PNG bytes are already encoded, so the texture can be freed before the upload.
		Destroy(tex);
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", bytes, "InteractiveConsole.png");
		wwwForm.AddField("message", string.Format("OMG Best soccer game Scored {0}! Check this out..http://bit.ly/1ooMFA1", TriggerEnter.Score));
		Debug.Log ("//////////////////FB.Init hide unity before post");
		FB.API("me/photos", Facebook.HttpMethod.POST,Callback, wwwForm);
		Debug.Log ("//////////////////FB.Init hide unity succeful to post");
	}

	void onBragClicked()
	{
		Debug.Log("FBError  enter in brag cliecked");
		var description = Constants.shareFacebook;
		var caption = Constants.shareFacebook;
		FB.Feed(link: Constants.ratepopubUrl,linkName: caption,linkCaption: description);
	}
}
