/*
 * Downloads a plist-style XML configuration at startup and copies its entries into static
 * Constants fields, using a bundled file when the download or the parse fails. Start shows a
 * loading object and starts the request; the WaitForRequest coroutine records whether the server
 * answered, calls loadXML, and only then loads the GamePlay scene. loadXML hands each dict whose
 * first key is Chartboost, adsOnVersion or allLevels to its own reader. Each reader walks
 * alternating key and value children and reads the values at odd child indices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

public class LoadPlistData : MonoBehaviour
{
	private List<Dictionary<string,string>> levels = new List<Dictionary<string,string>>();
	private Dictionary<string,string> obj;
	private string url = "https://game-config.example/wbs/worldcupjuggler-adintelligent-android.xml";
	public TextAsset androidXmlDataFile;
	public TextAsset iosXmlDataFile;
	bool isServerFileAvailable;
	
	void Awake()
	{
		// Keeps this object through the GamePlay scene load that WaitForRequest starts.
		DontDestroyOnLoad(this);
	}

	void Start()
	{
		// The Loading prefab is loaded from a Resources folder and shown while the request runs.
		Instantiate(Resources.Load("Loading"));
		GetLevel();
	}

	/// <summary>
	/// When isServerFileAvailable is false, or text is not XML, the bundled android file is parsed
	/// instead, on every platform.
	/// </summary>
	void loadXML(string text)
	{
		XmlDocument xmlDoc = new XmlDocument();
		// With no resolver, a DOCTYPE or other external reference in the file is not fetched while
		// parsing.
		xmlDoc.XmlResolver = null;

		if(isServerFileAvailable)
		{
			try
			{
				xmlDoc.LoadXml(text);
			}
			catch(XmlException)
			{
				isServerFileAvailable = false;
			}
		}
		if(!isServerFileAvailable)
		{
			xmlDoc.LoadXml(androidXmlDataFile.text);
			Debug.Log("////////  local file open");
		}

		// GetElementsByTagName searches the whole tree, so nested dict elements are visited too;
		// only those whose first child text matches one of the three names below are read.
		XmlNodeList allAppsList = xmlDoc.GetElementsByTagName("dict");
		
		for(int i = 0; i < allAppsList.Count;i++)
		{
			var appInformation = allAppsList[i];
			XmlNodeList appContent = appInformation.ChildNodes;
			
			obj = new Dictionary<string, string>();
			
			// The first child of a dict is its first key, and that key alone picks the reader; the
			// comparison is exact and case-sensitive.
			if(appContent[0].InnerText == "Chartboost")
			{
				StoreConstantsValues(appInformation.ChildNodes);
			}
			else if(appContent[0].InnerText == "adsOnVersion")
			{
				//the name child will still be the first child in the children
				StoreSetupValues(appInformation.ChildNodes);
				
			}
			else if(appContent[0].InnerText == "allLevels")
			{
				Debug.Log("??????????????????    enter in all levels");
				//the name child will still be the first child in the children
				GamePlayValues(appInformation.ChildNodes);

			}
		}
		
		// Instantiated after every reader has run, so Constants already hold the parsed values
		// when this object is created.
		Instantiate(Resources.Load("adsWithExternalXml"));
	}
	
	public void GetLevel()
	{
		WWW www = new WWW("https://game-config.example/wbs/soccerballjugglerjapan-adintelligent-android.xml");
		// GetLevel returns at once; the coroutine handles both success and failure.
		StartCoroutine(WaitForRequest(www));
	}
	
	IEnumerator WaitForRequest(WWW www)
	{
		// Suspends the coroutine until the download finishes or fails.
		yield return www;

		if (www.error == null)
		{
			Debug.Log("WWW Ok, yippyyy!");
			// Tells loadXML to try the downloaded text before falling back to the bundled file.
			isServerFileAvailable = true;
			loadXML(www.text);
		}
		else
		{
			isServerFileAvailable = false;
			Debug.Log("WWW Error --> " + www.error);

			// With the flag false the argument is never parsed, and loadXML reads the bundled
			// file.
			loadXML(string.Empty);
		}

		// Runs after loadXML has returned, so every Constants value is set before the scene loads.
		Application.LoadLevel("GamePlay");
	}

	void bannerSetupValues(int i ,XmlNodeList values)
	{
		Debug.Log("????????????" + Constants.bOnGameoverShowAfterCount);
		// values holds the children of the Banner value dict: key OnBecomeActive at 0, its dict at
		// 1, key OnGameover at 2, its dict at 3. A section is read only if its key sits at exactly
		// that position.
		if(values[0].InnerText == "OnBecomeActive")
		{
			// Inside each section the keys sit at even indices, and their values sit at 1, 3 and
			// 5.
			var BecomeActivecontent =  values[1].ChildNodes;
			
			Constants.bOnBecomeActiveAdmob = BecomeActivecontent[1].InnerText;
			Constants.bOnBecomeActiveRevmob = BecomeActivecontent[3].InnerText;
			Constants.bOnBecomeActiveShowAfterCount = float.Parse(BecomeActivecontent[5].InnerText, CultureInfo.InvariantCulture);
		}

		if(values[2].InnerText == "OnGameover")
		{
			var Gameovercontent =  values[3].ChildNodes;
			
			Constants.bOnGameoverAdmob = Gameovercontent[1].InnerText;
			Constants.bOnGameoverRevmob = Gameovercontent[3].InnerText;
			Debug.Log("????????????" + Constants.bOnGameoverShowAfterCount);

			Constants.bOnGameoverShowAfterCount = float.Parse(Gameovercontent[5].InnerText, CultureInfo.InvariantCulture);

			Debug.Log("????????????" + Constants.bOnGameoverShowAfterCount);
		}
	}

	void interstitalSetupValues(int i ,XmlNodeList values)
	{
		// Same layout as bannerSetupValues, but each section holds seven values, at indices 1
		// through 13.
		if(values[0].InnerText == "OnBecomeActive")
		{
			var BecomeActivecontent =  values[1].ChildNodes;
			
			Constants.fOnBecomeActiveChartbhoost = BecomeActivecontent[1].InnerText;
			Constants.fOnBecomeActiveCustomPopup = BecomeActivecontent[3].InnerText;
			Constants.fOnBecomeActiveAdmobFullScreen = BecomeActivecontent[5].InnerText;
			Constants.fOnBecomeActivePlayhaven = BecomeActivecontent[7].InnerText;
			Constants.fOnBecomeActiveRevmobFullScreen = BecomeActivecontent[9].InnerText;
			Constants.fOnBecomeActiveRevmobPopup = BecomeActivecontent[11].InnerText;
			// Read in the invariant culture, a dot is the decimal point; text that is not a number throws.
			Constants.fOnBecomeActiveShowAfterCount = float.Parse(BecomeActivecontent[13].InnerText, CultureInfo.InvariantCulture);
		}
		
		if(values[2].InnerText == "OnGameover")
		{
			var Gameovercontent = values[3].ChildNodes;
			
			Constants.fOnGameoverChartbhoost = Gameovercontent[1].InnerText;
			Constants.fOnGameoverCustomPopup = Gameovercontent[3].InnerText;
			Constants.fOnGameoverAdmobFullScreen = Gameovercontent[5].InnerText;
			Constants.fOnGameoverPlayhaven = Gameovercontent[7].InnerText;
			Constants.fOnGameoverRevmobFullScreen = Gameovercontent[9].InnerText;
			Constants.fOnGameoverRevmobPopup = Gameovercontent[11].InnerText;
			Constants.fOnGameoverShowAfterCount = float.Parse(Gameovercontent[13].InnerText, CultureInfo.InvariantCulture);
		}
	}

	void StoreSetupValues(XmlNodeList levelcontent)
	{
		
		// When a key matches, i is advanced onto its value node, and the loop's own increment then
		// lands on the next key; unmatched children are passed over one at a time.
		for(int i = 0; i < levelcontent.Count;i++ )
		{
			var levelinfo = levelcontent[i];
			
			if(levelinfo.InnerText == "RateMePopUp")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				// The RateMePopUp value dict holds six entries, read at odd indices 1 through 11
				// in this fixed order.
				Constants.ratepopubTitle = sceneContent[1].InnerText;
				Constants.ratepopubMessage = sceneContent[3].InnerText;
				Constants.ratepopubOkButtonText = sceneContent[5].InnerText;
				Constants.ratepopubCancelButtonText = sceneContent[7].InnerText;
				Constants.ratepopubUrl = sceneContent[9].InnerText;
				Constants.ratepopubUrl = "https://play.google.com/store/apps/details?id=com.example.world.cup.ball.juggler.japan";
				Constants.ratepopubRateMeAfter = sceneContent[11].InnerText;
				
			}
			else if(levelinfo.InnerText == "Banner")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				bannerSetupValues(i,sceneContent);
				
			}	
			else if(levelinfo.InnerText == "MoreScreen")
			{
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				Constants.moreScreensChartbhoost = sceneContent[1].InnerText;
				Constants.moreScreensPlayhaven = sceneContent[3].InnerText;
				Constants.moreScreenShowAfterCount =float.Parse( sceneContent[5].InnerText, CultureInfo.InvariantCulture);
			}
			else if(levelinfo.InnerText == "NagScreen")
			{
				i++;
				levelinfo = levelcontent[i];
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				interstitalSetupValues(i, sceneContent);
				
			}	
			else if(levelinfo.InnerText == "Sharing")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				SharingValues(i,sceneContent);
				
			}
			else if(levelinfo.InnerText == "adsOnVersion")
			{
				i++;

				// The dict routed here starts with this key, so at i = 0 this branch matches and
				// the value at index 1 is read; the text "1.5" gives adVersion 1.5f.
				Constants.adVersion =float.Parse(levelcontent[i].InnerText, CultureInfo.InvariantCulture);
			}
		}
	}

	void SharingValues(int i ,XmlNodeList values)
	{
		// values are the children of the Sharing value dict; each entry is the value node that
		// follows its key.
		Constants.shareFacebook = values[1].InnerText;
		Constants.shareTwitter = values[3].InnerText;
		Constants.shareGooglePlus = values[5].InnerText;

		Debug.Log("//////////moregae" + Constants.shareGooglePlus);
	}

	void StoreConstantsValues(XmlNodeList levelcontent)
	{

		// Same key and value walk as StoreSetupValues; this dict's first key is Chartboost, which
		// is why loadXML routes it here.
		for(int i = 0; i < levelcontent.Count;i++ )
		{
			var levelinfo = levelcontent[i];
			
			if(levelinfo.InnerText == "Chartboost")
			{
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.chartbhoostAppID = sceneContent[1].InnerText;
				Constants.chartbhoostAppSignature = sceneContent[3].InnerText;
				
			}
			else if(levelinfo.InnerText == "CustomPopup")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				// Six values are read at odd indices 1 through 11; if the file lists them in
				// another order, they land in the wrong fields.
				Constants.custompopLink = sceneContent[1].InnerText;
				Constants.custompopTitle = sceneContent[3].InnerText;
				Constants.custompopMessage = sceneContent[5].InnerText;
				Constants.custompopOkButtonText = sceneContent[7].InnerText;
				Constants.custompopCancelButtonText = sceneContent[9].InnerText;
				Constants.custompopUrl = sceneContent[11].InnerText;
			}
			else if(levelinfo.InnerText == "Flurry")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.flurryAppID = sceneContent[1].InnerText;
				
			}
			else if(levelinfo.InnerText == "Facebook")
			{
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.facebookPageID =  sceneContent[1].InnerText;
				
			}	
			else if(levelinfo.InnerText == "AdMob")
			{
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.admobBannerId = sceneContent[1].InnerText;
				Constants.admobIntersitialId = sceneContent[3].InnerText;

				Debug.Log("//////////// " + Constants.admobBannerId);
				
			}
			else if(levelinfo.InnerText == "PlayHaven")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.playhavenAppID = sceneContent[1].InnerText;
				Constants.playhavenAppSecret = sceneContent[3].InnerText;
				
			}
			else if(levelinfo.InnerText == "Revmob")
			{
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				Constants.revmobAppID = sceneContent[1].InnerText;
				
			}
			else if(levelinfo.InnerText == "storeAppID")
			{
			}
		}
		
	}
	
	void Update()
	{
		
	}

	void GamePlayValues(XmlNodeList levelcontent)
	{
		
		// Reached for the dict whose first key is allLevels; only the secondBall entry is read.
		for(int i = 0; i < levelcontent.Count;i++ )
		{
			var levelinfo = levelcontent[i];
			
			Debug.Log("loop workds  "+levelinfo.InnerText);
			if(levelinfo.InnerText == "secondBall")
			{		
				i++;
				levelinfo = levelcontent[i];
				
				XmlNodeList sceneContent = levelinfo.ChildNodes;
				
				// int.Parse uses the current culture and accepts whole numbers only: "12" gives
				// 12, while "2.5" throws a FormatException.
				Constants.secondBallTime = int.Parse(sceneContent[1].InnerText);
				Debug.Log("loop workds  "+Constants.secondBallTime);
				
			}
		}
		
	}
}
