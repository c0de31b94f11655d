/*
 * Reads the audio variations XML into a map from a sound's base name to the variation names listed
 * under it.
 */
using System.Xml;
using System.Collections.Generic;

namespace Slingshot.Audio.Config {
	public class AudioVariationDescription {
		private string _name;
		private string[] _variations;
		
		/// <summary>
		/// Every element child needs a name attribute; comments are skipped.
		/// </summary>
		public AudioVariationDescription(XmlNode xml) {
			XmlNodeList children = xml.SelectNodes("*");
			// An entry with no element children gives an empty array.
			_variations = new string[children.Count];
			for (int i = 0; i < children.Count; i++) {
				_variations[i] = children[i].Attributes["name"].Value;
			}
		}
		
		public string[] variations { get { return _variations; } }
	}
	
	public class AudioVariationsData {
		private Dictionary<string, AudioVariationDescription> _map;
		
		public AudioVariationsData(XmlNode xml) {
			// The root is taken by position as the document's second child node.
			xml = xml.ChildNodes[1];
			
			_map = new Dictionary<string, AudioVariationDescription>();
			
			XmlNodeList children = xml.ChildNodes;
			for(int i = 0; i < children.Count; i++) {
				// Only comments are skipped; every other child node must have a name attribute.
				if (children[i] as XmlComment != null) {
					continue;
				}

				string varName = children[i].Attributes["name"].Value;
				// The first entry for a name wins; later duplicates are dropped.
				if (!_map.ContainsKey(varName)) {
					_map.Add(varName, new AudioVariationDescription(children[i]));
				}
			}
		}
		
		public AudioVariationDescription getVariationByName(string name) {
			if (_map.ContainsKey(name)) {
				return _map[name];
			}
			return null;
		}
	}
}
