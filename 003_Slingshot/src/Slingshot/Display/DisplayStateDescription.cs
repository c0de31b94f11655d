/*
 * Describes one display state of a container: its static, tween and particle references, each
 * converted from frame numbers to seconds with the state's frame rate. Once the library is loaded,
 * populateTweenAnimationsFromLibrary maps each tween reference's target name to the tween
 * description it names. getTweenAnimationByExpectedTargetName reads from that map, so population
 * must happen first.
 */
using System.Xml;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Display
{    
    public class DisplayStateDescription : LibraryElementDescription, IDisplayStateDescription
    {
        
        protected float _fps;
        private StaticDisplayStateReference[] _staticReferences;
        private DisplayStateReference[] _tweenAnimationReferences;
        private DisplayStateReference[] _particleReferences;

        /// <summary>
        /// Maps target names to tweens; filled only by populateTweenAnimationsFromLibrary and null
        /// until then.
        /// </summary>
        protected Dictionary<string, ITweenAnimationDescription> _tweenAnimationsByTarget;
        
        
        /// <summary>
        /// All three arrays are sized from the FlatBuffers state and use its fps, so each exists
        /// and is empty when the state has no reference of that kind.
        /// </summary>
        public DisplayStateDescription(Slingshot.LayoutData.State state) : base(state)
        {
            // One accessor per reference kind is reused across indices.
            Slingshot.LayoutData.StaticRef staticRef = new Slingshot.LayoutData.StaticRef();
            _staticReferences = new StaticDisplayStateReference[state._staticRefLength];

            for(int i = 0; i < _staticReferences.Length; ++i)
            {
                _staticReferences[i] = new StaticDisplayStateReference(state._fps, state.Get_staticRef(staticRef, i));
            }
            
            Slingshot.LayoutData.TweenRef tweenRef = new Slingshot.LayoutData.TweenRef();
            _tweenAnimationReferences = new DisplayStateReference[state._tweenRefLength];

            for(int i = 0; i < _tweenAnimationReferences.Length; ++i)
            {
                _tweenAnimationReferences[i] = new DisplayStateReference(state._fps, state.Get_tweenRef(tweenRef, i));
            }
            
            Slingshot.LayoutData.ParticleRef particleRef = new Slingshot.LayoutData.ParticleRef();
            _particleReferences = new DisplayStateReference[state._particleRefLength];
            
            for(int i = 0; i < _particleReferences.Length; ++i)
            {
                _particleReferences[i] = new DisplayStateReference(state._fps, state.Get_particleRef(particleRef, i));
            }
        }

        public DisplayStateDescription(XmlNode xml) : base(xml)
        {
            // Defaults to 60 fps when the attribute is absent.
            _fps = XMLParseUtils.parseNumberAttribute(xml, "fps", 60.0f);
            XmlElement element = xml as XmlElement;
            
            // GetElementsByTagName searches every descendant of the state, not only its direct
            // children.
            XmlNodeList statics = element.GetElementsByTagName("static");
            if(statics != null)
            {
                _staticReferences = new StaticDisplayStateReference[statics.Count];
                for(int i = 0; i < statics.Count; ++i)
                {
                    _staticReferences[i] = new StaticDisplayStateReference(_fps, statics[i]);
                }
            }

            XmlNodeList tweens = element.GetElementsByTagName("tween");
            if(tweens != null)
            {
                _tweenAnimationReferences = new DisplayStateReference[tweens.Count];
                for(int i = 0; i < tweens.Count; ++i)
                {
                    _tweenAnimationReferences[i] = new DisplayStateReference(_fps, tweens[i]);
                }
            }

            XmlNodeList particles = element.GetElementsByTagName("particle");
            if(particles != null)
            {
                _particleReferences = new DisplayStateReference[particles.Count];
                for(int i = 0; i < particles.Count; ++i)
                {
                    _particleReferences[i] = new DisplayStateReference(_fps, particles[i]);
                }
            }
        }

        public DisplayStateReference[] tweenAnimationReferences
        {
            get
            {
                return _tweenAnimationReferences;
            }
        }

        public DisplayStateReference[] particleReferences
        {
            get
            {
                return _particleReferences;
            }
        }

        public StaticDisplayStateReference[] staticReferences
        {
            get
            {
                return _staticReferences;
            }
        }

        #region IDisplayStateDescription implementation
        
        /// <summary>
        /// Rebuilds the map on each call. A reference whose name does not resolve to a tween
        /// description is skipped, and only the first resolved reference for a target is kept.
        /// Example: two tween references both targeting "icon" leave "icon" mapped to the first one
        /// that resolves.
        /// </summary>
        public void populateTweenAnimationsFromLibrary(IDisplayLibraryDescription library)
        {
            _tweenAnimationsByTarget = new Dictionary<string, ITweenAnimationDescription>();

            for(int i = 0; i < _tweenAnimationReferences.Length; ++i)
            {
                DisplayStateReference staticRef = _tweenAnimationReferences[i];
                ITweenAnimationDescription animDesc = library.getDescriptionByReference(staticRef.reference) as ITweenAnimationDescription;
                
                if(animDesc == null)
                {
                    continue;
                }

                if(_tweenAnimationsByTarget.ContainsKey(staticRef.target))
                {
                    continue;
                }

                _tweenAnimationsByTarget.Add(staticRef.target, animDesc);
            }
        }
        
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when no tween was mapped to the name,
        /// so callers must only ask for targets that exist.
        /// </summary>
        public ITweenAnimationDescription getTweenAnimationByExpectedTargetName(string name)
        {
            return (ITweenAnimationDescription)(_tweenAnimationsByTarget[name]);
        }
        
        #endregion
    }
}
