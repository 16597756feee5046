/*
 * Exposes the last started instance statically. ShowParticles plays a short emission burst with
 * sound and stops emitting 0.01 s later.
 */
using UnityEngine;

public class ShowSparkles : MonoBehaviour {

	public GameObject particles;
	public static ShowSparkles instance;
	void Start () {
		// The instance stays null until Start runs, so any call through it before then fails.
		instance = this;
	}
	
	public void ShowParticles()
	{
		particles.particleEmitter.emit = true;
		particles.audio.Play();
		Invoke("StopParticles",0.01f);
	}
	
	void StopParticles()
	{
		particles.particleEmitter.emit=false;
	}
}
