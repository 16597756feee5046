/*
 * Parses this button's name as a ring number. Rings up to 5, or above 5 once
 * GameIDs.Instance.Rings is set, load into ringTexture, resized by MakePixelPerfect, with
 * sparkles; any other number requests the rings package from Store.
 */
using UnityEngine;

public class SelectRings : MonoBehaviour {
	
	public UITexture ringTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			ringTexture.mainTexture = Resources.Load("PlayTwo/character/rings/"+transform.name)as Texture;
			ringTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Rings)
		{
			ringTexture.mainTexture = Resources.Load("PlayTwo/character/rings/"+transform.name)as Texture;
			ringTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.rings");
		}
	}
}
