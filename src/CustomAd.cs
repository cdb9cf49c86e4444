using UnityEngine;

public class CustomAd : MonoBehaviour
{
	public UITexture texture;

	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ChangeTexture(Texture newTexture)
	{
		texture.mainTexture = newTexture;
	}
	
	public void Cancel()
	{
		// Closing destroys the whole pop-up object, not just the picture.
		Destroy(gameObject);
	}
	
	public void OpenUrl()
	{
		Application.OpenURL(Constants.custompopUrl);
		// The pop-up is destroyed right after opening, so each display is a single use.
		Destroy(gameObject);
	}
}
