/*
 * Immutable record of one tween keyframe. It holds its timeValue, its length in seconds, the
 * property's running duration through this keyframe, and a value dictionary keyed by the property
 * type or by bezier, with an optional normalized copy.
 */
namespace Slingshot.Display
{
	using System.Collections;

	public class TweenAnimationKeyframe
	{
		protected float _duration;
		protected int _timeValue;
		protected float _frameDuration;
		protected IDictionary _properties;
		private IDictionary _normalizedProperties;

		public TweenAnimationKeyframe (float frameDuration, int timeValue, float duration, IDictionary properties, IDictionary normalizedProperties = null)
		{
			_timeValue = timeValue;
			_frameDuration = frameDuration;
			_duration = duration;
			_properties = properties;
			_normalizedProperties = normalizedProperties;
		}
		
		public int timeValue { get { return _timeValue; }}
		public float frameDuration { get { return _frameDuration; }}
		public float duration { get { return _duration; }}
		public IDictionary properties { get { return _properties; }}
		public IDictionary normalizedProperties { get { return _normalizedProperties; }}
	}
}
