/*
 * On click, activates every panel in activePanel and then deactivates those in deActivePanels, so
 * a panel listed in both ends up hidden.
 */
using UnityEngine;

public class NavController : MonoBehaviour {
	
	public GameObject[] activePanel;
	public GameObject[] deActivePanels;
	
	void OnClick () {
		foreach (GameObject pannel in activePanel){
			pannel.SetActive(true);
		}
		foreach (GameObject pannel in deActivePanels){
			pannel.SetActive(false);
		}
	}
}
