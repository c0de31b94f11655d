/*
 * Parses one animated property track into TweenAnimationKeyframe objects, from binary layout data
 * or from XML. Each value is scaled by its axis: x by the horizontal position scale, y by the
 * negated vertical position scale, which flips the vertical direction, and other types by 1.
 * Keyframe lengths are converted from frames to seconds and summed into duration, and each
 * keyframe stores the running total. keyframesY is only filled when the description merges an x
 * and y pair.
 */
#define DEBUG

namespace Slingshot.Display {
	using System.Collections;
	using System.Collections.Generic;
	using Core;
	using LayoutData;
	using System.Xml;

	public class TweenAnimationProperty {
		private List <TweenAnimationKeyframe> _keyframes;
		private List <TweenAnimationKeyframe> _keyframesY;
		private string _type;
		private float _duration = 0;
		private float _fps;

		public TweenAnimationProperty(float fps, Property property) {
			_fps = fps;
			_keyframes = new List<TweenAnimationKeyframe>();
			_type = property._type;
			TweenAnimationKeyframe keyframe;
			IDictionary properties = null;
			float frameDuration;
			int timeValue = 0;
			for (int i = (int)property._keyframeLength - 1; i >= 0; i--) {
				Keyframe lkeyframe = property.Get_keyframe(i);
				float modifier = 1;

				if (type == "x")
				{
					modifier = DisplayGlobalContext.horizontalPositionScale;
				}
				else if (type == "y")
				{
					modifier = -1 * DisplayGlobalContext.verticalPositionScale;
				}

				// When both control values equal the end value the keyframe is stored as a plain
				// value; otherwise the three scaled values are kept in order under bezier.
				if ((lkeyframe._prevNext == lkeyframe._prevValue) && (lkeyframe._prevNext == lkeyframe._value))
				{
					properties = new System.Collections.Generic.Dictionary<string, float>();
					properties[type] = modifier * lkeyframe._value;
				}
				else
				{
					properties = new System.Collections.Generic.Dictionary<string, List<float>>();
					properties["bezier"] = new System.Collections.Generic.List<float> { modifier * lkeyframe._prevValue, modifier * lkeyframe._prevNext, modifier * lkeyframe._value };
				}
				// Example: 30 frames at 60 fps gives 0.5 seconds.
				frameDuration = lkeyframe._duration / _fps;
				timeValue = (int)lkeyframe._timeValue;
				
				// Added before the keyframe is built, so its stored duration includes its own
				// length.
				_duration += frameDuration;
				
				keyframe = new TweenAnimationKeyframe (frameDuration, timeValue, duration, properties);
				_keyframes.Add(keyframe);
			}
		}
		
		/// <summary>
		/// Without XML the keyframes list stays null until it is assigned.
		/// </summary>
		public TweenAnimationProperty(float fps, XmlNode xml = null) {
			_fps = fps;
			if (xml != null) {
				initFromXml(xml);
			}
		}

		public static string[] tweenPropertyNormalizationBlacklist = new string[] { "delay", "bezier" };
		
		public void initFromXml(XmlNode xml) {
			_keyframes = new List<TweenAnimationKeyframe>();
			_type = XMLParseUtils.parseStringAttribute(xml, "type", null);
			int i;
			XmlNodeList childNodes = xml.ChildNodes;
			XmlNode childNode;
			string name;
			TweenAnimationKeyframe keyframe;
			IDictionary properties = null;
			IDictionary normalizedProperties = null;
			float frameDuration;
			int timeValue = 0;
			for (i = 0; i < childNodes.Count; i++) {
				childNode = childNodes[i];
				name = childNode.Name;
				if (name == "keyframe") {
					properties = new System.Collections.Generic.Dictionary<string, float>();
					normalizedProperties = new System.Collections.Generic.Dictionary<string, float>();
					float modifier = 1;

					if (type == "x")
					{
						modifier = DisplayGlobalContext.horizontalPositionScale;
					}
					else if (type == "y")
					{
						modifier = -1 * DisplayGlobalContext.verticalPositionScale;
					}
					properties[type] = modifier * XMLParseUtils.parseNumberAttribute(childNode, "value", 0);
					// The normalized value is stored as read, without the axis scaling applied to
					// value.
					normalizedProperties[type] = XMLParseUtils.parseNumberAttribute(childNode, "normalized", 0);
				} else if (name == "bezierKeyframe") {
					properties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<float>>();
					normalizedProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<float>>();
					List<float> bezierProperty = parseBezierProperty(childNode, _type, "value");
					if (bezierProperty != null)
					{
						properties["bezier"] = bezierProperty;
					}
					
					// Unlike plain keyframes, normalized bezier values are scaled by the axis
					// modifier too.
					bezierProperty = parseBezierProperty(childNode, _type, "normalized");
					if (bezierProperty != null)
					{
						normalizedProperties["bezier"] = bezierProperty;
					}
				}
				// A missing duration reads as 0, so that keyframe adds nothing to the running
				// duration.
				frameDuration = XMLParseUtils.parseNumberAttribute(childNode, "duration", 0) / _fps;
				timeValue = XMLParseUtils.parseIntAttribute(childNode, "timeValue", 0);
				
				_duration += frameDuration;
				
				keyframe = new TweenAnimationKeyframe (frameDuration, timeValue, duration, properties, normalizedProperties);
				_keyframes.Add(keyframe);
			}
		}
		
		private static List<float> parseBezierProperty(XmlNode xmlBezierKeyframe, string type, string key) {
			return parseBezierProperty(XMLParseUtils.parseCommaSeparatedAttribute(xmlBezierKeyframe, key), type);
		}
		
		private static List<float> parseBezierProperty(List<string> bezierSeries, string type) {
			List<float> bp = new System.Collections.Generic.List<float>();
			// A null series gives an empty list rather than null.
			if (bezierSeries != null)
			{
				float modifier = 1;

				if (type == "x")
				{
					modifier = DisplayGlobalContext.horizontalPositionScale;
				}
				else if (type == "y")
				{
					modifier = -1 * DisplayGlobalContext.verticalPositionScale;
				}

				for (int j = 0; j < bezierSeries.Count; j++) {
					// Values are parsed with the invariant culture, independent of the machine locale.
					float bezierValue = modifier * float.Parse(bezierSeries[j], System.Globalization.CultureInfo.InvariantCulture);
					bp.Add( bezierValue );
				}
			}
			return bp;
		}

		public TweenAnimationProperty removeKeyframes (List <TweenAnimationKeyframe> keyframes)
		{
			// Removes each given keyframe by reference where present and ignores the rest; returns
			// this for chaining.
			for (int i=0; i < keyframes.Count; i++)
			{
				_keyframes.Remove(keyframes[i]);
			}

			return this;
		}

		public List<TweenAnimationKeyframe> keyframes {
			set {_keyframes = value;}
			get {
				return _keyframes;
			}
		}

		public List<TweenAnimationKeyframe> keyframesY {
			set {_keyframesY = value;}
			get {
				return _keyframesY;
			}
		}
		
		public float duration {
			get{return _duration;}
		}
		
		public string type {
			get{return _type;}
			set{_type = value;}
		}

	}
}
