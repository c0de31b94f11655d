/*
 * Keeps a particle emitter silent at start and turns it on once the delay has passed.
 */
using UnityEngine; 
using Slingshot.Core;

public class SpawnRate : MonoBehaviour 
{
	private ParticleEmitter pitemEmit;
	public float delay;
	private int count = 0;
	private bool start= true;
	void Start()
	{
		pitemEmit = gameObject.GetComponent("EllipsoidParticleEmitter") as ParticleEmitter;
		if(pitemEmit)
		{
			pitemEmit.emit = false;
		}
		// delay is in seconds and the alarm is in milliseconds; 1.5 becomes 1500.
		TimerPlus.startAlarm(delay*1000, emitParticle);
	
	}
	
	private void emitParticle()
	{
		pitemEmit.emit = true;

	}
}
