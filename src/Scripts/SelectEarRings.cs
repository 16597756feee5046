/*
 * Parses this button's name as an earring number. Earrings up to 5, or above 5 once
 * GameIDs.Instance.Earrings is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the earrings package from Store.
 */
using UnityEngine;

public class SelectEarRings : MonoBehaviour {
	public UITexture earRingTexture;
	public UITexture earRing2Texture;
	int earringNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		earringNumber = int.Parse (transform.name);
		if(earringNumber <= 5)
		{
			earRingTexture.mainTexture = Resources.Load("PlayOne/character/earrings/"+transform.name)as Texture;
			earRing2Texture.mainTexture = Resources.Load("PlayTwo/character/earrings/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(earringNumber > 5 && GameIDs.Instance.Earrings)
		{
			earRingTexture.mainTexture = Resources.Load("PlayOne/character/earrings/"+transform.name)as Texture;
			earRing2Texture.mainTexture = Resources.Load("PlayTwo/character/earrings/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.earrings");
		}
	}
}
