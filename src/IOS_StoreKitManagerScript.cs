using UnityEngine;
#if UNITY_IPHONE
using System.Runtime.InteropServices;
#endif
public class IOS_StoreKitManagerScript : MonoBehaviour  
{
	#if UNITY_IPHONE
	[DllImport ("__Internal")]
	private static extern void _purchaseItem(string  inApp_id);

	[DllImport ("__Internal")]
	private static extern void _restoreNonConsumableItems();

	#endif

	// Use this for initialization
	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}
	
	// Use this for initialization
	void Start ()
	{
		gameObject.name = "IOS_StoreKitManager";
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	#if UNITY_IPHONE

	public static void PurchaseItem(string itemID)
	{
		_purchaseItem (itemID);
	}

	public static void RestoreProducts()
	{
		_restoreNonConsumableItems ();
	}


	void InAppSuccessfull(string name)
	{
		Debug.Log (name + " InAppSuccessfull KEY " + name);
		Constants.disableAds ();
		GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager> ().HideRevmobBanner ();
		AdMobManager.instance.hide ();
	}

	void InAppFailed(string name)
	{
		Debug.Log (name + " InAppFailed KEY " + name);
	}

	void RestoreSuccessfull(string name)
	{
		Debug.Log (name + " RestoreSuccessfull JANE ROE");
		Constants.disableAds ();
		GameObject.FindGameObjectWithTag ("UI").GetComponent<RevmobUIManager> ().HideRevmobBanner ();
		AdMobManager.instance.hide ();
	}

	void RestoreFailed(string name)
	{
		Debug.Log (name + " RestoreFailed JANE ROE");
	}


	#endif

}
