/*
 * Parses this button's name as a lip number. Lips up to 5, or above 5 once GameIDs.Instance.Lips
 * is set, update both the PlayOne and PlayTwo characters with sparkles; any other number requests
 * the lips package from Store.
 */
using UnityEngine;

public class SelectLips : MonoBehaviour {
	
	public UITexture lipTexture;
	public UITexture lip2Texture;
	
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			lipTexture.mainTexture = Resources.Load("PlayOne/character/lips/"+transform.name)as Texture;
			lip2Texture.mainTexture= Resources.Load("PlayTwo/character/lips/"+transform.name)as Texture;
			// Both lip widgets are resized to their new textures, since the textures may differ in
			// size.
			lipTexture.MakePixelPerfect();
			lip2Texture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Lips)
		{
			lipTexture.mainTexture = Resources.Load("PlayOne/character/lips/"+transform.name)as Texture;
			lip2Texture.mainTexture= Resources.Load("PlayTwo/character/lips/"+transform.name)as Texture;
			lipTexture.MakePixelPerfect();
			lip2Texture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.lips");
		}
		
	}
}
