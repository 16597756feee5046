/*
 * Runs a face and hair washing sequence by fading UITexture layers as named tool colliders touch
 * this object. Tools are named "1" to "5", and most finished steps enable only the next tool's
 * collider and scale tween, so one tool works at a time. Scrub and mask fill up on trigger entry.
 * Wiping, shampooing, rinsing and drying run on each physics step in OnTriggerStay. Delayed Invoke
 * calls finish the mask and shower steps, and drying ends by showing nextBtn.
 */
using UnityEngine;

public class FaceWashController : MonoBehaviour {
	
	public UITexture scrub;
	public UITexture dirt;
	public UITexture mask;
	public UITexture dots;
	public UITexture shampo;
	public UITexture shower;
	public UITexture faceDrops;
	public UITexture hairDrops;
	
	public GameObject scrubStick;
	public GameObject maskStick;
	public GameObject smoke;
	public GameObject water;
	public GameObject soap;
	
	public UITexture hairDust;
	
	public GameObject[] tools ;
	public GameObject nextBtn;
	public GameObject swipe;
	public GameObject swipe2;
	public GameObject swipe3;
	
	public GameObject sparkles;

	/// <summary>
	/// Only tool "1" starts usable, so scrubbing must come first.
	/// </summary>
	void Start () {
		foreach(GameObject tool in tools)
		{
			if(tool.name == "1")
			{
				tool.gameObject.collider.enabled = true;
				tool.gameObject.GetComponent<TweenScale>().enabled = true;
			}
			else
			{
				tool.gameObject.collider.enabled = false;
				tool.gameObject.GetComponent<TweenScale>().enabled = false;
			}
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		// Each entry adds 0.15 alpha. Once alpha passes 1, the stick fades out, swipe2 shows and
		// tool "2" becomes the only usable tool.
		if(col.name == "scrubStick")
		{
			scrub.alpha += 0.15f;
			
			scrubStick.audio.Play();
			
			if(scrub.alpha > 1)
			{
				scrubStick.audio.Stop();
				scrubStick.GetComponent<TweenAlpha>().PlayReverse();
				swipe2.SetActive(true);
				foreach(GameObject tool in tools)
				{
					if(tool.name == "2")
					{
						tool.gameObject.collider.enabled = true;
						tool.gameObject.GetComponent<TweenScale>().enabled = true;
					}
					else
					{
						tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
					}
				}
			}
		}
		
		if(col.name == "maskStick")
		{

			mask.alpha += 0.15f;
			
			maskStick.audio.Play();
			
			if(mask.alpha > 1)
			{
				maskStick.audio.Stop();
				maskStick.GetComponent<TweenAlpha>().PlayReverse();
				
				sparkles.SetActive(true);
				
				// DisableMask hands over to tool "4" after the sparkles have played for 5 seconds.
				Invoke("DisableMask",5);
			}
		}
	}
	
	void OnTriggerStay (Collider col)
	{
		// Runs on every physics step while in contact, so at 0.01 per step a full scrub layer
		// clears in about 100 steps.
		if(col.name=="2")
		{
			scrub.alpha -=0.01f;
			dirt.alpha -=0.01f;
			

			if(scrub.alpha <=0)
			{
				foreach(GameObject tool in tools)
				{
					if(tool.name == "3")
					{
						tool.gameObject.collider.enabled = true;
						tool.gameObject.GetComponent<TweenScale>().enabled = true;
					}
					else
					{
						tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
					}
				}
			}
		}
		
		if(col.name=="4")
		{
			// && binds tighter than ||, so a positive Fire1 axis alone also counts as rubbing,
			// with or without a touch.
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetAxis("Fire1")>0) {
				col.audio.Play();
				shampo.alpha +=0.005f;
				if(shampo.alpha > 1)
				{
					col.audio.Stop();
					// No tool stays enabled here; tool "5" comes back only when rinsing finishes.
					shower.gameObject.SetActive(true);
					foreach(GameObject tool in tools)
					{
						 tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
					}
					
				}
			}
		}
		
		if(col.name=="shower")
		{
			shampo.alpha -=0.01f;
			hairDust.alpha -=0.01f;
			// Drops grow by 0.003 while shampoo drains by 0.01, so a full rinse from alpha 1 adds
			// about 0.3 to each drop layer.
			faceDrops.alpha +=0.003f;
			hairDrops.alpha +=0.003f;
			if(shampo.alpha <=0)
			{
				shower.gameObject.GetComponent<TweenAlpha>().PlayReverse();
				water.SetActive(false);
				// Disabling the shower collider 1.01 s later stops this rinse block from
				// repeating.
				Invoke("DestroyShower",1.01f);
				
				foreach(GameObject tool in tools)
				{
					if(tool.name == "5")
					{
						tool.gameObject.collider.enabled = true;
						tool.gameObject.GetComponent<TweenScale>().enabled = true;
					}
					else
					{
						tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
					}
				}
			}
		}
		
		if(col.name=="5")
		{
			hairDrops.alpha -=0.01f;
			faceDrops.alpha -=0.01f;
			// Completion checks only the hair drops layer.
			if(hairDrops.alpha <=0)
			{
				foreach(GameObject tool in tools)
				{
					 tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
				}
				
				nextBtn.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Each Enable method plays the object's sound and activates it, and the matching Disable
	/// method stops the sound and hides it.
	/// </summary>
	public void EnableSoap()
	{
		soap.audio.Play();
		soap.SetActive(true);
	}
	
	public void EnableSmoke()
	{
		smoke.audio.Play();
		smoke.SetActive(true);
	}
	
	public void EnableWaterFall()
	{
		water.audio.Play();
		water.SetActive(true);
	}
	public void DisableSmoke()
	{
		smoke.audio.Stop();
		smoke.SetActive(false);
	}
	
	public void DisableWaterFall()
	{
		water.audio.Stop();
		water.SetActive(false);
	}
	
	public void DisableSoap()
	{
		soap.audio.Stop();
		soap.SetActive(false);
	}
	
	public void DisableSwipe()
	{
		swipe.SetActive(false);
	}
	
	public void DisableSwipe2()
	{
		swipe2.SetActive(false);
	}
	public void DisableSwipe3()
	{
		swipe3.SetActive(false);
	}
	
	void DisableMask()
	{
		sparkles.SetActive(false);
		dots.alpha = 0;
		mask.gameObject.GetComponent<TweenScale>().enabled = true;
		swipe3.SetActive(true);
		foreach(GameObject tool in tools)
				{
					if(tool.name == "4")
					{

						tool.gameObject.collider.enabled = true;
						tool.gameObject.GetComponent<TweenScale>().enabled = true;
					}
					else
					{
						tool.gameObject.collider.enabled = false;
						tool.gameObject.GetComponent<TweenScale>().enabled = false;
					}
				}
	}
	
	void DestroyShower()
	{
		shower.gameObject.collider.enabled = false;
	}
}
