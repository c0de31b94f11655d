/*
 * Attaches a particle effect by instantiating a Resources prefab at Prefabs/Particles/ plus the
 * description's descriptor and parenting it at the display object's local origin. Prefabs whose
 * DestroyParticleOnComplete component sets CacheOnFirstLoad go into a static dictionary, so later
 * builds instantiate from it without loading again. Errors are logged and success is always
 * dispatched.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Lanmefen.Logging;

namespace Slingshot.Display
{
    public class ParticleBuilder : DisplayObjectBuilderBase
    {
        IParticleDisplayElementDescription _particleDescription;
        AssetManager _assetManager;
        GameObject _particleGO;
		

        public ParticleBuilder(IParticleDisplayElementDescription description, string instanceName, AssetManager assetManager) : base(description, instanceName) 
		{
            _assetManager = assetManager;
            _particleDescription = description;
        }
		
#pragma warning disable 0169
        /// <summary>
        /// Static, so it is shared by every ParticleBuilder, and entries are never removed here.
        /// </summary>
        public static Dictionary<string, UnityEngine.Object> cachedParticlePrefabs = new Dictionary<string, UnityEngine.Object>();

        protected override void buildDisplayObject()
        {
            displayObject.name = _instanceName;

            try
            {
                if (!cachedParticlePrefabs.ContainsKey(_particleDescription.descriptor))
                {
                    UnityEngine.Object particlePrefab = Resources.Load("Prefabs/Particles/" + _particleDescription.descriptor);

                    // A missing prefab leaves _particleGO null, so nothing is attached and the
                    // element is set up with null.
                    if (particlePrefab != null)
                    {
                        _particleGO = UnityEngine.Object.Instantiate(particlePrefab) as GameObject;

						if (_particleGO.GetComponent<DestroyParticleOnComplete>().CacheOnFirstLoad)
						{
                        	cachedParticlePrefabs.Add(_particleDescription.descriptor, particlePrefab);
						}

					}

                }
				else
				{
					_particleGO = UnityEngine.Object.Instantiate(cachedParticlePrefabs[_particleDescription.descriptor]) as GameObject;
				}

				if (_particleGO != null)
				{
					_particleGO.name = _particleDescription.descriptor;
					_particleGO.transform.SetParent(displayObject.transform);
					_particleGO.transform.localPosition = new Vector3(0, 0, 0);
				}
							

            }
            catch (Exception e)
            {
				// Exceptions are only logged; the finally block still reports success, so the
				// parent's build goes on.
				Logger.LogError(LogGroups.Particles, e.Message);
            }
            finally
            {
                dispatchSuccess();
            }
        }
		
		
        protected override IDisplayElement wrapDisplayObjectInElement()
        {			
            ParticleElement displayElement = displayObject.GetComponent<ParticleElement>();
            displayElement.setup(_particleGO, _particleDescription);

            return displayElement;
        }

		public override Type displayElementType {
			get {
				return typeof(ParticleElement);
			}
		}
    }
}
