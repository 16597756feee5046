/*
 * Parses this button's name as a nail number. Nails up to 5, or above 5 once
 * GameIDs.Instance.Nails is set, load into nailTexture, resized by MakePixelPerfect, with
 * sparkles; any other number requests the nails package from Store.
 */
using UnityEngine;

public class SelectNails : MonoBehaviour {
	
	public UITexture nailTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			nailTexture.mainTexture = Resources.Load("PlayTwo/character/nails/"+transform.name)as Texture;
			nailTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Nails)
		{
			nailTexture.mainTexture = Resources.Load("PlayTwo/character/nails/"+transform.name)as Texture;
			nailTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.nails");
		}
	}
}
