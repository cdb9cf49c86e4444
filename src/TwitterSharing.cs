/*
 * Posts Constants.shareTwitter as a Twitter status through the social plugin.
 */
using UnityEngine;

public class TwitterSharing : MonoBehaviour
{
	public void ShareStatus ()
	{
		IOS_SocialPluginManagerScript.PostOnTwitter (Constants.shareTwitter, true);
	}
}
