/*
 * Parses this button's name as an eyeshade number. Shades up to 5, or above 5 once
 * GameIDs.Instance.Eyeshades is set, update both the PlayOne and PlayTwo characters with sparkles;
 * any other number requests the eyeshades package from Store.
 */
using UnityEngine;

public class SelectEyeShads : MonoBehaviour {
	
	public UITexture eyeShadeTexture;
	public UITexture eyeShade2Texture;
	
	int eyeshadeNumber;
	void OnClick () {
		// int.Parse throws FormatException for a non-numeric name. The load path uses the raw
		// name, so "05" counts as 5 but loads file 05.
		eyeshadeNumber = int.Parse(transform.name);
		if(eyeshadeNumber <= 5)
		{
			// Only the PlayOne shade layer is activated; the PlayTwo layer keeps its current
			// active state.
			eyeShadeTexture.gameObject.SetActive(true);
			eyeShadeTexture.mainTexture = Resources.Load("PlayOne/character/eyeshades/"+transform.name)as Texture;
			eyeShade2Texture.mainTexture = Resources.Load("PlayTwo/character/eyeshades/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else if(eyeshadeNumber > 5 && GameIDs.Instance.Eyeshades)
		{
			eyeShadeTexture.gameObject.SetActive(true);
			eyeShadeTexture.mainTexture = Resources.Load("PlayOne/character/eyeshades/"+transform.name)as Texture;
			eyeShade2Texture.mainTexture = Resources.Load("PlayTwo/character/eyeshades/"+transform.name)as Texture;
			
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.eyeshades");
		}
	}
}
