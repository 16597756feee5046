/*
 * Gives the game one shared object for its fixed keys and one on/off flag per store pack. Each
 * flag keeps no state in the object: every read and write goes straight to PlayerPrefs as an
 * integer. Any instance therefore sees the same values, and values set through one are seen
 * through all.
 */
using UnityEngine;

public class GameIDs
{
	public const string ANDROID_INAPP_PURCHASE_KEY = "YOUR_ANDROID_INAPP_PURCHASE_KEY";
	public const string ADMOB_APP_ID_ANDROID = "YOUR_ADMOB_APP_ID_ANDROID";
	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_APP_ID_ANDROID";

	private static GameIDs instance;

	/// <summary>
	/// Made on first read and then reused; the object itself holds nothing the flags depend on.
	/// </summary>
	public static GameIDs Instance {
		get { 
			if (instance == null)
				instance = new GameIDs ();
			return instance;
		}
	}

	// Each flag is kept in PlayerPrefs under its own name, so a bought pack stays bought.
	public bool All {
		get { return Get ("All"); }
		set { Set ("All", value); }
	}

	public bool Adsfree {
		get { return Get ("Adsfree"); }
		set { Set ("Adsfree", value); }
	}

	public bool Bags {
		get { return Get ("Bags"); }
		set { Set ("Bags", value); }
	}

	public bool Blush {
		get { return Get ("Blush"); }
		set { Set ("Blush", value); }
	}

	public bool Clothes {
		get { return Get ("Clothes"); }
		set { Set ("Clothes", value); }
	}

	public bool Crowns {
		get { return Get ("Crowns"); }
		set { Set ("Crowns", value); }
	}

	public bool Earrings {
		get { return Get ("Earrings"); }
		set { Set ("Earrings", value); }
	}

	public bool Eyebrows {
		get { return Get ("Eyebrows"); }
		set { Set ("Eyebrows", value); }
	}

	public bool Eyelashes {
		get { return Get ("Eyelashes"); }
		set { Set ("Eyelashes", value); }
	}

	public bool Eyelenses {
		get { return Get ("Eyelenses"); }
		set { Set ("Eyelenses", value); }
	}

	public bool Eyeshades {
		get { return Get ("Eyeshades"); }
		set { Set ("Eyeshades", value); }
	}

	public bool Glasses {
		get { return Get ("Glasses"); }
		set { Set ("Glasses", value); }
	}

	public bool Hairs {
		get { return Get ("Hairs"); }
		set { Set ("Hairs", value); }
	}

	public bool Lips {
		get { return Get ("Lips"); }
		set { Set ("Lips", value); }
	}

	public bool Nails {
		get { return Get ("Nails"); }
		set { Set ("Nails", value); }
	}

	public bool Rings {
		get { return Get ("Rings"); }
		set { Set ("Rings", value); }
	}

	public bool Shoes {
		get { return Get ("Shoes"); }
		set { Set ("Shoes", value); }
	}

	/// <summary>
	/// Only a stored 1 reads as true; a key never set gives 0, so every pack reads as false until
	/// bought, and any other stored number, such as 2, also reads as false.
	/// </summary>
	private bool Get (string key)
	{
		return PlayerPrefs.GetInt (key) == 1;
	}

	/// <summary>
	/// Writes true as 1 and false as 0, the only two values Get expects.
	/// </summary>
	private void Set (string key, bool value)
	{
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
}
