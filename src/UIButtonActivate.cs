using UnityEngine;

/// <summary>
/// Sample script showing how to activate and deactivate objects using child UIButtons and UICheckboxes.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	/// <summary>
	/// Every click sets the target to state, so repeated clicks do not flip it back.
	/// </summary>
	void OnClick () { if (target != null) NGUITools.SetActive(target, state); }
}
