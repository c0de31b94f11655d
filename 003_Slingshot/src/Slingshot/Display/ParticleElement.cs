/*
 * Wraps a particle GameObject driven by the legacy ParticleEmitter. setup stores the GameObject,
 * and setDescription caches its emitter. start turns on emission now or after a delay. stop turns
 * off emission, restores material alpha to 1 and deactivates the object. Elements are not
 * poolable.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class ParticleElement : DisplayElement, IDisplayElement, IParticleDisplayElement, IDisplayable
	{
		private ParticleEmitter _particleEmmiter;
		private GameObject _particleGO;
		/// <summary>
		/// Delays at or below this magnitude start immediately instead of scheduling an alarm.
		/// </summary>
		private const float EPSILON = 0.001f;

		public override bool isPoolable
		{
			get { return false; }
		}

		public void setup(GameObject particleGO, IDisplayElementDescription particleDescription = null)
		{
			_particleGO = particleGO;

			if (particleDescription != null)
			{
				setDescription(particleDescription as IParticleDisplayElementDescription);
			}
		}

		public void setDescription(IDisplayElementDescription value)
		{
			base.setDescription(value);

			if(_particleGO != null)
			{
				_particleEmmiter = _particleGO.GetComponent<ParticleEmitter>();
				_particleGO.GetComponent<ParticleAnimator>();
				_particleGO.GetComponent<ParticleRenderer>();
			}
		}

		private void resetAlphaOnMaterials(GameObject go)
		{
			// Collects materials from the root's ParticleRenderer and from direct children only,
			// not from deeper descendants.
			List<Material> materials = new List<Material>();
			ParticleRenderer renderer = go.GetComponent<ParticleRenderer>();
			if (renderer != null)
			{
				foreach (Material m in renderer.materials)
					materials.Add(m);
			}
			foreach (Transform t in go.transform)
			{
				renderer = t.gameObject.GetComponent<ParticleRenderer>();
				if (renderer != null)
				{
					foreach (Material m in renderer.materials)
						materials.Add(m);
				}
			}
			foreach (Material m in materials)
			{
				Color col = m.color;
				// Alpha is forced to 1 while the RGB values are kept.
				m.color = new Color(col.r, col.g, col.b, 1);
			}
			materials.Clear();
			materials = null;
		}

		public void start(float time)
		{
			if (Mathf.Abs(time) <= EPSILON)
			{
				setParticleSystemActive();
			}
			else
			{
				// The delay is multiplied by 1000 before it is passed on. For example, 0.5 becomes
				// 500.
				TimerPlus.startAlarm( (time * 1000), setParticleSystemActive);
			}
		}
		
		private void setParticleSystemActive()
		{
			// Without a cached emitter (setDescription not run, or no component present), both
			// start and stop do nothing.
			if (_particleEmmiter != null)
			{
				_particleGO.SetActive(true);
				_particleEmmiter.emit = true;
			}
		}


		public void stop()
		{
			if (_particleEmmiter != null)
			{
				_particleEmmiter.emit = false;
				resetAlphaOnMaterials(_particleGO);
				_particleGO.SetActive(false);
			}
		}

		public ParticleEmitter ParticleElementParticleEmitter
		{
			get { return _particleEmmiter; }
		}	
	}
}
