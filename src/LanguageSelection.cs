/*
 * Fills the attached popup list with the names of the language assets Localization holds, and sets
 * Localization's current language whenever the player picks another entry.
 */
using UnityEngine;

/// <summary>
/// Sample language selection script showing how to change the language used by the Localization class.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		if (Localization.instance != null &&
			Localization.instance.languages != null &&
			Localization.instance.languages.Length > 0)
		{
			// The list keeps its own items unless at least one language asset is available.
			mList.items.Clear();

			for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
			{
				TextAsset asset = Localization.instance.languages[i];
				if (asset != null) mList.items.Add(asset.name);
			}
			
			mList.value = Localization.instance.currentLanguage;
		}

		// Added after the initial value is set, so that assignment does not call OnChange.
		EventDelegate.Add(mList.onChange, OnChange);
	}

	void OnChange ()
	{
		if (Localization.instance != null)
			Localization.instance.currentLanguage = UIPopupList.current.value;
	}
}
