/*
 * Parses this button's name as a glasses number. Glasses up to 5, or above 5 once
 * GameIDs.Instance.Glasses is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the glasses package from Store.
 */
using UnityEngine;

public class SelectGlasses : MonoBehaviour {
	
	public UITexture glassTexture;
	public UITexture glass2Texture;
	
	int glassNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		glassNumber = int.Parse(transform.name);
		if(glassNumber <= 5)
		{
			// Both glasses layers are activated first so the glasses show even if those layers
			// were hidden.
			glassTexture.gameObject.SetActive(true);
			glass2Texture.gameObject.SetActive(true);
			glassTexture.mainTexture = Resources.Load("PlayOne/character/glasses/"+transform.name)as Texture;
			glass2Texture.mainTexture = Resources.Load("PlayTwo/character/glasses/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(glassNumber > 5 && GameIDs.Instance.Glasses)
		{
			glassTexture.gameObject.SetActive(true);
			glass2Texture.gameObject.SetActive(true);
			glassTexture.mainTexture = Resources.Load("PlayOne/character/glasses/"+transform.name)as Texture;
			glass2Texture.mainTexture = Resources.Load("PlayTwo/character/glasses/"+transform.name)as Texture;

			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.glasses");
		}
	}
}
