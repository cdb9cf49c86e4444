/*
 * Downloads an ad image when a link is set and the ad version is at least 1, then on
 * DisplayCustomPopup shows it in a CustomAd prefab or, if not loaded yet, requests it again.
 */
using UnityEngine;
using System.Collections;

public class CustomPopUp : MonoBehaviour
{

	bool isAdTextureLoaded = false;
	Texture loadedTexture;
	// Use this for initialization
	void Start ()
	{
		if(Constants.custompopLink != string.Empty && Constants.adVersion >= 1)
		{
			loadAdImage();
		}
	}
	
	void loadAdImage()
	{
		WWW www = new WWW(Constants.custompopLink);
		Debug.Log("WWW url " + Constants.custompopLink);
		
		StartCoroutine(WaitForRequest(www));
	}
	
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			Debug.Log("WWW Ok, yippyyy!: " + www.text);
			isAdTextureLoaded = true;
			loadedTexture = www.texture;
		}
		else
		{
			Debug.Log("WWW Error --> " + www.error);
		}
	}
	
	
	public void DisplayCustomPopup()
	{
		// Stays false until a request ends without error, so calls made mid-download start another
		// request.
		if(isAdTextureLoaded)
		{
			GameObject customAd = Instantiate(Resources.Load("CustomAd")) as GameObject;
			customAd.GetComponent<CustomAd>().ChangeTexture(loadedTexture);
			Constants.shouldAdDisplay = false;
		}
		else
		{
			loadAdImage();
		}
	}
}
