// Replacement of the NGUI calls that the game's scripts make (NGUI, the UI plug-in, is not in the repo).
using System.Collections.Generic;
using UnityEngine;

public class UITexture : MonoBehaviour
{
	// Not clamped: FaceWashController waits for alpha > 1.
	public float alpha = 1;
	public Texture mainTexture;

	/// <summary>
	/// Empty here; NGUI resizes the widget to its texture.
	/// </summary>
	public void MakePixelPerfect ()
	{
	}
}

public class UITweener : MonoBehaviour
{
	public bool forward = true;

	/// <summary>
	/// Unlike NGUI, where the tween then advances each frame, these only set enabled and direction
	/// and never animate.
	/// </summary>
	public void PlayForward ()
	{
		enabled = true;
		forward = true;
	}

	public void PlayReverse ()
	{
		enabled = true;
		forward = false;
	}
}

public class TweenScale : UITweener
{
}

public class TweenAlpha : UITweener
{
}

public class TweenPosition : UITweener
{
}

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string> ();
	public List<EventDelegate> onChange = new List<EventDelegate> ();
	string mSelected;

	// A new value runs the onChange delegates, with current set to this list.
	public string value {
		get { return mSelected; }
		set {
			if (mSelected == value)
				return;
			mSelected = value;
			current = this;
			foreach (EventDelegate d in onChange)
				d.callback ();
			current = null;
		}
	}
}

public class EventDelegate
{
	public delegate void Callback ();

	internal Callback callback;

	public static void Add (List<EventDelegate> list, Callback callback)
	{
		list.Add (new EventDelegate { callback = callback });
	}
}

public static class Localization
{
	public static string[] knownLanguages;
	public static string language;
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state)
	{
		go.SetActive (state);
	}
}
