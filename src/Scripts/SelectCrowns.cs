/*
 * Parses this button's name as a crown number. Crowns up to 5, or above 5 once
 * GameIDs.Instance.Crowns is set, load into crownTexture with sparkles; any other number requests
 * the crowns package from Store.
 */
using UnityEngine;

public class SelectCrowns : MonoBehaviour {
	
	public UITexture crownTexture;
	
	int number;
	void OnClick () {
		number = int.Parse (transform.name);
		if(number <= 5)
		{
			// The crown layer is activated first so the crown shows even if that layer was hidden.
			crownTexture.gameObject.SetActive(true);
			crownTexture.mainTexture = Resources.Load("PlayTwo/character/crowns/"+transform.name)as Texture;
			crownTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else if(number > 5 && GameIDs.Instance.Crowns)
		{
			crownTexture.gameObject.SetActive(true);
			crownTexture.mainTexture = Resources.Load("PlayTwo/character/crowns/"+transform.name)as Texture;
			crownTexture.MakePixelPerfect();
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.example.emily.fashion.salon.crowns");
		}
	}
}
