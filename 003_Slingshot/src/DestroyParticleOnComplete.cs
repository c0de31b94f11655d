/*
 * Controls the lifetime of a legacy particle effect. Start collects the materials on its own
 * ParticleRenderer and on those of its direct children, chooses a front or back layer from the
 * nearest UIDialogViewManager ancestor, and turns emission on. Update switches emission off once
 * `time` seconds have passed and restores full alpha on the collected materials. Enabling restarts
 * emission, disabling stops it, and destroying the object dispatches ParticleDestroyed.
 */
using UnityEngine;
using System;
using Lanmefen.Logging;
using Slingshot.Core;
using System.Collections.Generic;
using Slingshot.Display;
using strange.extensions.signal.impl;

public class DestroyParticleOnComplete : MonoBehaviour 
{
	private const string SORTING_LAYER_FRONT_PREFIX = "particles_front";
	private const string SORTING_LAYER_BACK_PREFIX  = "particles_back";
	/// <summary>
	/// Seconds of emission before Update turns it off. A negative value keeps the effect emitting,
	/// and 0 stops it on the first Update after Start.
	/// </summary>
	public float time = 0;
	private float _currentTime = 0;
	private EllipsoidParticleEmitter _emitter;

	public bool CacheOnFirstLoad;

	public bool hasAlpha = true;
	public bool IsInFront = true;
	
	/// <summary>
	/// Counts steps up the hierarchy. It is a field, so the limit of traverseIndexLimit steps is
	/// shared by every search this instance makes.
	/// </summary>
	private int traverseIndex = 0;
	private int traverseIndexLimit = 10;

	private List<Material> _materials;
	public Signal ParticleDestroyed = new Signal();
	
	private bool areMaterialsSet=false;
	private const string SORTING_LAYER_PARTICLES_FRONT = "particles_front";
	
	void Start()
	{
		// Materials are gathered first because ResetAlphaOnMaterials does nothing until
		// areMaterialsSet becomes true.
		SetMaterialsOnParticleEffect();
		SetProperLayer();
		
		_currentTime = 0;
		_emitter = GetComponent<EllipsoidParticleEmitter>();
		if(_emitter != null)
		{
			_emitter.emit = true;
		}
	}
	
	private void SetProperLayer()
	{
		var parentObject = transform.parent.gameObject;
		UIDialogViewManager viewManager = getParentDialogViewManager(parentObject);
		// With no dialog view manager there is no back layer to use, so the effect is forced to
		// the front even if IsInFront was cleared in the inspector.
		if(viewManager == null)
		{
			IsInFront = true;
		}
		if(IsInFront)
		{
			GetComponent<ParticleRenderer>().sortingLayerName = SORTING_LAYER_PARTICLES_FRONT;
		}
		else
		{
			string viewIndex = viewManager.getIndex().ToString();
			// Back particles go on a layer for each dialog; for example, index 2 gives the layer
			// "particles_back2". The manager's render texture is torn down once, when this object
			// is destroyed.
			gameObject.layer = LayerMask.NameToLayer(SORTING_LAYER_BACK_PREFIX + viewIndex);
			viewManager.getReadyToShowParticlesInBack();
			ParticleDestroyed.AddOnce(viewManager.destroyRenderTextureForBackParticles);
		}
	}

	private UIDialogViewManager getParentDialogViewManager(GameObject displayObject)
	{
		if(displayObject == null)
		{
			return null;
		}

		try {
			UIDialogViewManager viewInterface = displayObject.GetComponent<UIDialogViewManager> ();

			// Climbs through the parents until a UIDialogViewManager is found, a root is reached
			// (which returns null) or the step limit runs out.
			while (viewInterface == null && traverseIndex < traverseIndexLimit) {
				viewInterface = displayObject.GetComponent<UIDialogViewManager> ();
					if (displayObject.transform.parent != null) {
						displayObject = displayObject.transform.parent.gameObject;
					}
					else {
						return null;
					}

				traverseIndex++;
			}
			return viewInterface;
		} catch (Exception e)
		{
			Lanmefen.Logging.Logger.LogError (LogGroups.Particles, "Could not set layer for particle prefab [ " + name + " ] " +
				"Exception " + e.Message);
		}
		return null;
	}

	void Update()
	{
		// Example: with time = 2, emission stops on the first frame where the summed deltaTime
		// since Start or the last enable reaches 2 seconds.
		if(_emitter != null && _emitter.emit && _currentTime >= time && time >= 0)
		{
			_currentTime = 0;
			_emitter.emit = false;
			ResetAlphaOnMaterials();
		}
		_currentTime += Time.deltaTime;
	}
	
	
	void OnEnable()
	{
		// Unity calls OnEnable before Start, so on the first enable _emitter is still null and
		// only the timer resets; Start turns emission on after that.
		ResetEmitter(true);
	}
	
	void OnDisable()
	{
		ResetAlphaOnMaterials();
		ResetEmitter(false);
	}

	void OnDestroy()
	{
		ParticleDestroyed.Dispatch();
	}

	void ResetEmitter(bool toggleEmitter)
	{
		if(_emitter != null)
		{
			_emitter.emit = toggleEmitter;
		}
		_currentTime = 0;
	}
	
	private void SetMaterialsOnParticleEffect()
	{	
		_materials = new List<Material>();
		ParticleRenderer pr = gameObject.GetComponent<ParticleRenderer>();
		if(pr != null)
		{
			foreach (Material mat in pr.materials)
			{
				_materials.Add(mat);
			}
		}

		foreach (Transform trans in gameObject.transform)
		{
			pr = trans.gameObject.GetComponent<ParticleRenderer>();
			if(pr != null)
			{
				foreach (Material mat in pr.materials)
				{
					_materials.Add(mat);
				}
			}
		}
		
		areMaterialsSet = true;
	}

	void ResetAlphaOnMaterials()
	{
		if (hasAlpha == false || areMaterialsSet == false)
		{
			return;
		}

		foreach(Material mat in _materials)
		{
			Color col = mat.color;
			mat.color = new Color(col.r, col.g, col.b, 1);
		}
	}
}
