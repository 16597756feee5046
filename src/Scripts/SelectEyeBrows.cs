/*
 * Parses this button's name as an eyebrow number. Eyebrows up to 5, or above 5 once
 * GameIDs.Instance.Eyebrows is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the eyebrows package from Store.
 */
using UnityEngine;

public class SelectEyeBrows : MonoBehaviour {
	
	public UITexture eyeBrowTexture;
	public UITexture eyeBrow2Texture;
	
	int eyebrowNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		eyebrowNumber = int.Parse (transform.name);

		if(eyebrowNumber <= 5)
		{
			eyeBrowTexture.mainTexture = Resources.Load("PlayOne/character/eyebrows/"+transform.name)as Texture;
			eyeBrow2Texture.mainTexture = Resources.Load("PlayTwo/character/eyebrows/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(eyebrowNumber > 5 && GameIDs.Instance.Eyebrows)
		{
			eyeBrowTexture.mainTexture = Resources.Load("PlayOne/character/eyebrows/"+transform.name)as Texture;
			eyeBrow2Texture.mainTexture = Resources.Load("PlayTwo/character/eyebrows/"+transform.name)as Texture;
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.eyebrows");
		}
	}
}
