/*
 * Parses this button's name as a shoe number. Shoes up to 5, or above 5 once
 * GameIDs.Instance.Shoes is set, load into shoeTexture, resized by MakePixelPerfect, with
 * sparkles; any other number requests the shoes package from Store.
 */
using UnityEngine;

public class SelectShoes : MonoBehaviour {
	
	public UITexture shoeTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			shoeTexture.mainTexture = Resources.Load("PlayTwo/character/shoes/"+transform.name)as Texture;
			shoeTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Shoes)
		{
			shoeTexture.mainTexture = Resources.Load("PlayTwo/character/shoes/"+transform.name)as Texture;
			shoeTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.shoes");
		}
	}
}
