/*
 * Parses one category element of the audio definitions XML into a category type, that category's
 * parameters and a name-indexed table of its audio descriptions. The constructor settles the
 * category parameters first and then passes itself to each AudioDescription, so each entry
 * overlays its own params on the category values.
 */
using System.Collections.Generic;
using System.Xml;
using System;

namespace Slingshot.Audio.Config {
	public class AudioCategoryDescription {
		public enum Type
		{
			Unknown = 0,
			Music = 1,
			Sfx = 2,
			Ambience = 3,
			Sting = 4,
			UI = 5,
			VO = 6
		}
		
		/// <summary>
		/// Stays Type.Unknown, the zero value, when the name attribute is missing or matches none
		/// of the six lowercase names; for example "Music" with a capital letter gives Unknown.
		/// </summary>
		private Type _type;
		private AudioParameters _parameters;
		private Dictionary<string, AudioDescription> _audioDescriptions;
		
		public AudioCategoryDescription(XmlNode xml, AudioParameters global) {
			_audioDescriptions = new Dictionary<string, AudioDescription>();
			XmlAttribute nameAttr = xml.Attributes["name"];
			if (nameAttr != null) {
				switch (nameAttr.Value) {
				case "ambience":
					_type = Type.Ambience;
					break;
				case "music":
					_type = Type.Music;
					break;
				case "sfx":
					_type = Type.Sfx;
					break;
				case "sting":
					_type = Type.Sting;
					break;
				case "vo":
					_type = Type.VO;
					break;
				case "ui":
					_type = Type.UI;
					break;
				}
			}

			XmlAttribute paramsAttr = xml.Attributes["params"];
			// With no params attribute, the category takes the global values as they are.
			_parameters = global;
			if (paramsAttr != null) {
				// AudioParameters is a struct, so this overlays the category's own copy and leaves
				// the caller's global value unchanged; keys absent from the string keep the global
				// values.
				_parameters.setValuesFromParamsString(paramsAttr.Value, global);
			}

			XmlNodeList audioDefNodes = xml.ChildNodes;
			for (int i = 0; i < audioDefNodes.Count; i++) {
				// Only comment nodes are skipped; every other child node goes to AudioDescription,
				// which requires a name attribute.
				if (audioDefNodes[i] as XmlComment != null) {
					continue;
				}
				AudioDescription audioDesc = new AudioDescription(audioDefNodes[i], this);
				// Indexer assignment, so a later entry with the same name replaces the earlier one
				// instead of throwing.
				_audioDescriptions[audioDesc.name] = audioDesc;
			}
		}
		
		/// <summary>
		/// A new array is built on each call, in declaration order.
		/// </summary>
		public static Type[] allTypes { get {
				return new Type[] { Type.Unknown, Type.Music, Type.Sfx, Type.Ambience, Type.Sting, Type.UI, Type.VO };
			} }
		
		public Type type { get { return _type; } }
		public AudioParameters parameters { get { return _parameters; } }
		
		public AudioDescription findAudioDescription(string name) {
			if (_audioDescriptions.ContainsKey(name)) {
				return _audioDescriptions[name];
			} else {
				return null;
			}
		}
	}
}
