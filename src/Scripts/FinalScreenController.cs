/*
 * On click, plays the nav bar and shelf bar position tweens forward together.
 */
using UnityEngine;

public class FinalScreenController : MonoBehaviour {
	
	public GameObject navBar;
	public GameObject shelfBar;
	
	void OnClick () {
		navBar.GetComponent<TweenPosition>().PlayForward();
		shelfBar.GetComponent<TweenPosition>().PlayForward();
	}
}
