// Stand-in for the device's native alerts (the EtceteraAndroid plug-in): an alert is written to the log, and the
// host answers it with answerAlert.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	static string[] shownButtons;

	public static void showAlert (string title, string message, string positiveButton, string negativeButton = null)
	{
		shownButtons = negativeButton == null ? new[] { positiveButton } : new[] { positiveButton, negativeButton };
		Debug.Log ("Alert: " + title + ": " + message + " [" + string.Join ("] [", shownButtons) + "]");
	}

	// The player taps a button of the alert on screen.
	public static void answerAlert (string button)
	{
		if (shownButtons == null || Array.IndexOf (shownButtons, button) < 0)
			return;
		shownButtons = null;
		EtceteraAndroidManager.alertButtonClickedEvent (button);
	}
}

public static class EtceteraAndroidManager
{
	public static Action<string> alertButtonClickedEvent = delegate { };
}
