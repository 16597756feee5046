/*
 * Parses this button's name as a bag number. Bags up to 5, or above 5 once GameIDs.Instance.Bags
 * is set, load into bagTexture with sparkles; any other number requests the bags package from
 * Store.
 */
using UnityEngine;

public class SelectBags : MonoBehaviour {
	public UITexture bagTexture;
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			bagTexture.mainTexture = Resources.Load("PlayTwo/character/bags/"+transform.name)as Texture;
			bagTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Bags)
		{
			bagTexture.mainTexture = Resources.Load("PlayTwo/character/bags/"+transform.name)as Texture;
			bagTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.bags");
		}
		
	}
}
