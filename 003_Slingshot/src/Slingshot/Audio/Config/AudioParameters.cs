/*
 * Value type holding playback settings for a sound, with an overlay parser:
 * setValuesFromParamsString copies a base set of values, then replaces only the keys named in a
 * comma-separated key=value string. Because it is a struct, each holder keeps its own copy, so
 * category and entry overlays stack without altering the values they started from.
 */
using System;
using System.Globalization;

namespace Slingshot.Audio.Config
{
	public struct AudioParameters {
		private const char PARAM_SEPARATOR = ',';
		private const char NAME_VALUE_SEPARATOR = '=';
		private const char RANGE_SEPARATOR = ':';
		
		public int delayMs;
		public float volume;
		public int everyMs;
		public int fadeInMs;
		public int fadeOutMs;
		public float pitch;
		public float pan;
		public int loops;
		public uint maxInstances;
		public uint priority;
		
		public AudioParameters(
			int d, float v, int e, int f0, int f1, float p, float p1, int l, uint mi, uint p2) {
			delayMs = d;
			volume = v;
			everyMs = e;
			fadeInMs = f0;
			fadeOutMs = f1;
			pitch = p;
			pan = p1;
			loops = l;
			maxInstances = mi;
			priority = p2;
		}
		
		public static AudioParameters defaults { get {
				// Delay, every and both fades 0, volume and pitch 1, pan 0, and 1 each for loops,
				// maxInstances and priority; a fresh value is built on each access.
				return new AudioParameters(0, 1f, 0, 0, 0, 1f, 0f, 1, 1, 1);
			} }
		

		// Represents an "overlay" for params i.e. whatever param values are specified, are
		// overlaid on top of the defaults e.g.
		// defaultParam = new AudioParameters(); // volume = 0.5f
		// defaultParam.setValuesFromParamsString("volume=0.6");
		// At this point, defaultParam should have volume = 0.6f
		public void setValuesFromParamsString(string paramsLine, AudioParameters defaults) {
			// Assigning this replaces every field, so values held before the call are discarded,
			// not merged.
			this = defaults;
			if (string.IsNullOrEmpty(paramsLine)) {
				return;
			}
			
			string[] splits = paramsLine.Split(PARAM_SEPARATOR);
			if (splits.Length > 0) {
				for (int i = 0; i < splits.Length; i++) {
					float val = 0f;
					
					string[] keyVal = splits[i].Split(NAME_VALUE_SEPARATOR);
					// Parsing uses the invariant culture, so "0.6" reads as 0.6 on any device. A
					// failed parse leaves val at 0; for example, "volume=abc" sets volume to 0. A
					// pair with no '=' has no keyVal[1], and indexing it throws
					// IndexOutOfRangeException.
					Single.TryParse(keyVal[1], NumberStyles.Float, CultureInfo.InvariantCulture, out val);
					// Keys are case-sensitive and are not trimmed, so " volume" after a comma and
					// a space matches nothing. Unknown keys are ignored.
					switch (keyVal[0]) {
					case "delay":
						// Integer fields truncate the parsed float, so delay=12.9 gives 12.
						delayMs = (int)val;
						break;
					case "volume":
						volume = val;
						break;
					case "every":
						everyMs = (int)val;
						break;
					case "fadeIn":
						fadeInMs = (int)val;
						break;
					case "fadeOut":
						fadeOutMs = (int)val;
						break;
					case "pitch":
						pitch = val;
						break;
					case "pan":
						pan = val;
						break;
					case "loops":
						loops = (int)val;
						break;
					case "maxInstances":
						maxInstances = (uint)val;
						break;
					case "priority":
						priority = (uint)val;
						break;
					}
				}
			}
		}
	}
}
