using UnityEngine;

/// <summary>
/// Button that can be used to activate the specified target object.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour {

	/// <summary>
	/// Target that will be activated.
	/// </summary>
	public GameObject target;

	/// <summary>
	/// Whether the target object will be set active or inactive.
	/// </summary>
	public bool state = true;

	/// <summary>
	/// Clicking on a button will set the specified target object's active state to true.
	/// </summary>

	void OnClick ()
	{
		// With no target, a click does nothing. Otherwise the target is set to state, which may be
		// false to hide it.
		if (target != null)
			NGUITools.SetActive(target, state);
	}
}
