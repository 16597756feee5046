/*
 * Keeps one shared instance, made on first use, whose AlertView passes a message to
 * EtceteraAndroid.showAlert with a fixed title and an OK button.
 */
using UnityEngine;

public class DialogScript : MonoBehaviour
{
	private static DialogScript instance;

	public static DialogScript Instance {
		get { 
			if (instance == null)
				instance = new DialogScript ();
			return instance;
		}
	}

	public void AlertView (string message)
	{
		EtceteraAndroid.showAlert ("Emily's Fashion Salon", message, "OK");
	}
}
