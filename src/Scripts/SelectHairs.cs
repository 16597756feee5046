/*
 * Parses this button's name as a hair number. Hairs up to 5, or above 5 once
 * GameIDs.Instance.Hairs is set, load into hairTexture, resized by MakePixelPerfect, with
 * sparkles; any other number requests the hairs package from Store.
 */
using UnityEngine;

public class SelectHairs : MonoBehaviour {
	
	public UITexture hairTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			hairTexture.mainTexture = Resources.Load("PlayTwo/character/hairs/"+transform.name)as Texture;
			hairTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Hairs)
		{
			hairTexture.mainTexture = Resources.Load("PlayTwo/character/hairs/"+transform.name)as Texture;
			hairTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.hairs");
		}
	}
}
