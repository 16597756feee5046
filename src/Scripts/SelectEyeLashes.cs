/*
 * Parses this button's name as an eyelash number. Eyelashes up to 5, or above 5 once
 * GameIDs.Instance.Eyelashes is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the eyelashes package from Store.
 */
using UnityEngine;

public class SelectEyeLashes : MonoBehaviour {
	
	public UITexture eyeLashTexture;
	public UITexture eyeLash2Texture;
	int eyelashNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		eyelashNumber = int.Parse (transform.name);
		if(eyelashNumber <= 5)
		{
			eyeLashTexture.mainTexture = Resources.Load("PlayOne/character/eyelashes/"+transform.name)as Texture;
			eyeLash2Texture.mainTexture = Resources.Load("PlayTwo/character/eyelashes/"+transform.name)as Texture;
			ShowSparkles.instance.ShowParticles();
		}
		else if(eyelashNumber > 5 && GameIDs.Instance.Eyelashes)
		{
			eyeLashTexture.mainTexture = Resources.Load("PlayOne/character/eyelashes/"+transform.name)as Texture;
			eyeLash2Texture.mainTexture = Resources.Load("PlayTwo/character/eyelashes/"+transform.name)as Texture;
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.eyelashes");
		}
	}
}
