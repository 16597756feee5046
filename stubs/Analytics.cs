// Stand-in for the analytics service (GA): each event is written to the log.
using UnityEngine;

public class GA
{
	public static readonly GA Instance = new GA ();

	public void GAEventStore (string item)
	{
		Debug.Log ("GA event: Store " + item);
	}

	public void GAEventDialogAdServed ()
	{
		Debug.Log ("GA event: DialogAdServed");
	}

	public void GAEventMoreGames ()
	{
		Debug.Log ("GA event: MoreGames");
	}
}
