/*
 * Parses this button's name as a clothing number. Items up to 5, or above 5 once
 * GameIDs.Instance.Clothes is set, load into clothTexture, which MakePixelPerfect then resizes to
 * the texture, and sparkles play; any other number requests the clothes package from Store.
 */
using UnityEngine;

public class SelectClothes : MonoBehaviour {
	public UITexture clothTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			clothTexture.mainTexture = Resources.Load("PlayTwo/character/clothes/"+transform.name)as Texture;
			clothTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Clothes)
		{
			clothTexture.mainTexture = Resources.Load("PlayTwo/character/clothes/"+transform.name)as Texture;
			clothTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.clothes");
		}
	}
}
