/*
 * A shelf button named "1" shows the scrub stick and swipe hint, one named "3" shows the mask
 * stick, and any other name does nothing.
 */
using UnityEngine;

public class ShelfBtnController : MonoBehaviour {
	
	public GameObject scrubStick;
	public GameObject swipe;
	public GameObject maskStick;
	
	void OnClick () {
		if(transform.name == "1")
		{
			scrubStick.SetActive(true);
			swipe.SetActive(true);
		}
		
		if(transform.name == "3")
		{
			maskStick.SetActive(true);
		}
	}
}
