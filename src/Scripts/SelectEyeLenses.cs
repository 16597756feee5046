/*
 * Parses this button's name as a lens number. Lenses up to 5, or above 5 once
 * GameIDs.Instance.Eyelenses is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the eyelenses package from Store.
 */
using UnityEngine;

public class SelectEyeLenses : MonoBehaviour {

	public UITexture eyeLensTexture;
	public UITexture eyeLens2Texture;
	int eyelenseNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		eyelenseNumber = int.Parse(transform.name);
		if(eyelenseNumber <= 5)
		{
			eyeLensTexture.mainTexture = Resources.Load("PlayOne/character/eyelenses/"+transform.name)as Texture;
			eyeLens2Texture.mainTexture = Resources.Load("PlayTwo/character/eyelenses/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(eyelenseNumber > 5 && GameIDs.Instance.Eyelenses)
		{
			eyeLensTexture.mainTexture = Resources.Load("PlayOne/character/eyelenses/"+transform.name)as Texture;
			eyeLens2Texture.mainTexture = Resources.Load("PlayTwo/character/eyelenses/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.eyelenses");
		}
	}
}
