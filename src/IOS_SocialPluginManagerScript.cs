/*
 * Forwards Facebook and Twitter share requests, each a message plus a screenshot flag, to native
 * functions bound through "__Internal", which resolves to code linked into the iOS player itself;
 * the lifecycle methods are empty.
 */
using UnityEngine;

using System;



using System.Runtime.InteropServices;





public class IOS_SocialPluginManagerScript : MonoBehaviour  {



	[DllImport ("__Internal")]

	private static extern void _postOnFacebook(String message, bool shareScreenShot);


	[DllImport ("__Internal")]
	
	private static extern void _postOnTwitter(String message, bool shareScreenShot);



	// Use this for initialization
	void Awake ()
	{
	
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	public static void PostOnFacebook(string message, bool shareScreenShot)
	{
		_postOnFacebook (message, shareScreenShot);
	}

	public static void PostOnTwitter(string message, bool shareScreenShot)
	{
		Debug.Log ("----------->>>>>>> PostOnTwitter UNITY");
		_postOnTwitter (message, shareScreenShot);
	}

}
