/*
 * Describes a tween animation, read from binary layout data or from XML, as a list of per-property
 * keyframe tracks. The constructors only collect raw tracks. The first read of properties runs
 * postProcess, which sets duration to the longest track. It also merges an x track directly
 * followed by a y track, or scaleX followed by scaleY, of equal duration into an xy or scale track
 * that holds their keyframes sharing a timeValue. Later reads return the same cached list.
 */
#define DEBUG
namespace Slingshot.Display {
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Core;
	using LayoutData;
	using System.Xml;
	using System.Xml.Serialization;

	public class TweenAnimationDescription : AnimationDescription, IAnimationDescription, ILibraryElementDescription, ITweenAnimationDescription
	{
		protected bool _durationIsInFrames = false;
		protected float _duration = 0;
		protected float _fps = 0;
        private List <TweenAnimationProperty> _rawProperties = new List <TweenAnimationProperty>();
        private List <TweenAnimationProperty> _processedProperties = new List <TweenAnimationProperty> ();

		public TweenAnimationDescription(Tween tween)
			: base(tween)
		{		
			_duration = 0;
			_durationIsInFrames = false;
			_fps = tween._fps;
			Property p = new Property();
			// Walks the tween's properties from the last index down, so raw order is the reverse
			// of index order; this matters because only adjacent tracks merge.
			for (int i = (int)tween._propertyLength - 1; i >= 0; i--)
			{
				_rawProperties.Add(new TweenAnimationProperty(_fps, tween.Get_property(p, i)));
			}
		}
		
		public TweenAnimationDescription(XmlNode xml) : base(xml)
		{		
			_duration = 0;
			_durationIsInFrames = false;
			// fps defaults to 60 when the attribute is absent.
			_fps = XMLParseUtils.parseNumberAttribute(xml, "fps", 60);
			XmlNodeList properties = (xml as XmlElement).GetElementsByTagName("property");
			for (int i = 0; i < properties.Count; i++)
			{
				_rawProperties.Add(new TweenAnimationProperty(_fps, properties[i]));
			}
		}

        private void postProcess () {
            // Runs only once: after the first pass _rawProperties is null, and the processed list
            // is reused.
            if (_processedProperties.Count == 0 && _rawProperties != null)
            {
                for (int i = 0; i < _rawProperties.Count; i++)
                {
                    TweenAnimationProperty processedProperty = _rawProperties[i];
                    _duration = Mathf.Max(processedProperty.duration, _duration);
                    addOrMergeProperty(ref processedProperty);
                }
                _rawProperties.Clear();
            }

            _rawProperties = null;
        }

        protected void addOrMergeProperty (ref TweenAnimationProperty tweenProperty) {
            if (_processedProperties.Count > 0)
            {
                // Only the last added track is compared, so tracks separated by another track
                // never merge.
                TweenAnimationProperty previousProperty = _processedProperties[_processedProperties.Count - 1];
                if (tweenProperty.duration == previousProperty.duration && (tweenProperty.type.Equals("y") && previousProperty.type.Equals("x") || tweenProperty.type.Equals("scaleY") && previousProperty.type.Equals("scaleX")))
                {
                    List<TweenAnimationProperty> properties = fetchMergedProperties(ref previousProperty, ref tweenProperty);
                    _processedProperties.Remove(previousProperty);
                    for (int i = 0; i < properties.Count; i++) {
                        _processedProperties.Add(properties[i]);
                    }
                }
                else
                {
                    _processedProperties.Add(tweenProperty);
                }
            }
            else
            {
                _processedProperties.Add(tweenProperty);
            }
        }

        /// <summary>
        /// Example: x keyframes at timeValues 0, 10 and 20 with y at 0 and 20 give an xy track
        /// pairing 0 and 20, an x track keeping only 10, and no y track because it has nothing
        /// left.
        /// </summary>
        public List<TweenAnimationProperty> fetchMergedProperties (ref TweenAnimationProperty firstProperty, ref TweenAnimationProperty secondProperty) {
            List<TweenAnimationProperty> properties = new List<TweenAnimationProperty>();
            TweenAnimationProperty mergedProperty = getMergedProperty(ref firstProperty, ref secondProperty);
            // With no shared timeValue both properties are returned unchanged, so the caller
            // re-adds them in the same order.
            if (mergedProperty == null)
            {
                properties.Add(firstProperty);
                properties.Add(secondProperty);
            }
            else
            {
                // These calls change the original property objects, dropping the keyframes now
                // held by the merged track.
                firstProperty.removeKeyframes(mergedProperty.keyframes);
                secondProperty.removeKeyframes(mergedProperty.keyframesY);

                properties.Add(mergedProperty);
                if (firstProperty.keyframes.Count > 0) {
                    properties.Add(firstProperty);
                } else {
                    firstProperty.keyframes.Clear();
                }
                if (secondProperty.keyframes.Count > 0) {
                    properties.Add(secondProperty);
                } else {
                    secondProperty.keyframes.Clear();
                }
            }
            return properties;
        }

        protected TweenAnimationProperty getMergedProperty (ref TweenAnimationProperty firstProperty, ref TweenAnimationProperty secondProperty) {
            // Built without XML, so keyframes stays null until a match is found; that null is the
            // no-match result.
            TweenAnimationProperty currentProperty = new TweenAnimationProperty(_fps);
            if (firstProperty.type.Equals("x"))
            {
                currentProperty.type = "xy";
            }
            if (firstProperty.type.Equals("scaleX"))
            {
                currentProperty.type = "scale";
            }

            for (int i = 0; i < firstProperty.keyframes.Count; i++) {
                for (int j = 0; j < secondProperty.keyframes.Count; j++)
                {
                    // Each first-track keyframe pairs with the first second-track keyframe of
                    // equal timeValue, which keeps keyframes and keyframesY index-aligned.
                    if (firstProperty.keyframes[i].timeValue == secondProperty.keyframes[j].timeValue)
                    {
                        if (currentProperty.keyframes == null)
                        {
                            currentProperty.keyframes = new List<TweenAnimationKeyframe>();
                            currentProperty.keyframesY = new List<TweenAnimationKeyframe>();
                        }
                        currentProperty.keyframes.Add(firstProperty.keyframes[i]);
                        currentProperty.keyframesY.Add(secondProperty.keyframes[j]);
                        break;
                    }
                }
            }
            return (currentProperty.keyframes != null) ? currentProperty : null;
        }

		public bool durationIsInFrames { get { return _durationIsInFrames; }}
		/// <summary>
		/// Stays 0 until properties has been read, since postProcess is what computes it.
		/// </summary>
		public float duration { get { return _duration; }}
		public List<TweenAnimationProperty> properties { get
            {
                postProcess();
                return _processedProperties;
            }}
	}
}
