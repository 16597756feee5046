/*
 * Parses this button's name as a blush number. Blushes up to 5, or above 5 once
 * GameIDs.Instance.Blush is set, are shown on both the PlayOne and PlayTwo characters with
 * sparkles; any other number requests the blushes package from Store.
 */
using UnityEngine;

public class SelectBlushes : MonoBehaviour {
	public UITexture blushTexture;
	public UITexture blush2Texture;
	int blushNumber;
	void OnClick () {
		blushNumber = int.Parse (transform.name);
		if(blushNumber <= 5)
		{
			// Only the PlayOne blush layer is activated; the PlayTwo layer keeps its current
			// active state.
			blushTexture.gameObject.SetActive(true);
			blushTexture.mainTexture = Resources.Load("PlayOne/character/blushes/"+transform.name)as Texture;
			blush2Texture.mainTexture = Resources.Load("PlayTwo/character/blushes/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(blushNumber > 5 && GameIDs.Instance.Blush)
		{
			blushTexture.gameObject.SetActive(true);
			blushTexture.mainTexture = Resources.Load("PlayOne/character/blushes/"+transform.name)as Texture;
			blush2Texture.mainTexture = Resources.Load("PlayTwo/character/blushes/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.blushes");
		}
	}
}
