/*
 * Forces renderQueue onto this object's renderer, or its particle system's renderer, by giving it
 * a private copy of the shared material. The value is reapplied every frame, and the copy is
 * destroyed along with the component.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Effects/Set Render Queue")]
public class SetRenderQueue : MonoBehaviour
{
	public int renderQueue;
	
	private Material mMat;
	private Renderer ren;
	
	void Start ()
	{
		ren = renderer;

		if (ren == null)
		{
			// Try to find a particle system
			ParticleSystem ps = GetComponent<ParticleSystem>();
			
			if (ps != null)
			{
				ren = ps.renderer;
			}
		}
		
	}
	
	void Update()
	{
		if (ren != null)
		{
			if (mMat == null)
			{
				mMat = new Material(ren.sharedMaterial);
				ren.material = mMat;
			}
			mMat.renderQueue = renderQueue;
		}
	}
	
	void OnDestroy ()
	{
		if (mMat != null)
		{
			Destroy(mMat);
		}
	}
}
