/*
 * Steps the background through the Resources textures bg/1 to bg/10 and wraps at both ends. The
 * static num is shared by both buttons, so pressing right at 10 gives 1.
 */
using UnityEngine;

public class BgController : MonoBehaviour {
	
	public UITexture bg;
	static int num = 10;
	void OnClick () {
		if(transform.name == "rightBtn")
		{
			num++;
			if(num == 11)
			{
				num = 1;
			}
			bg.mainTexture = Resources.Load("bg/"+num) as Texture;
		}
		if(transform.name == "leftBtn")
		{
			num--;
			if(num == 0)
			{
				num = 10;
			}
			bg.mainTexture = Resources.Load("bg/"+num) as Texture;
		}
	}
}
