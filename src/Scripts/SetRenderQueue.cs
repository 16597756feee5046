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
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material = mMat;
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
