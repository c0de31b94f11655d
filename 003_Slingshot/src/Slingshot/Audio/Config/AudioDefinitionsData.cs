/*
 * Builds the category table from the audio definitions XML. An optional global element overlays
 * its params on the defaults, and each category element becomes an AudioCategoryDescription seeded
 * with the global values in force at that point. Name lookups search every category and return
 * null when none has the name.
 */
using System.Xml;
using System;
using System.Collections.Generic;

using Lanmefen.Logging;

namespace Slingshot.Audio.Config
{
	internal class AudioDefinitionsData
	{
		private AudioParameters _globalParameters;
		private Dictionary<AudioCategoryDescription.Type, AudioCategoryDescription> _categories;
		
		public AudioDefinitionsData(XmlNode definitionsXml) {
			_categories = new Dictionary<AudioCategoryDescription.Type, AudioCategoryDescription>();
			
			// The definitions root is taken by position as the document's second child node.
			XmlNode definitionsNode = definitionsXml.ChildNodes[1];
			_globalParameters = AudioParameters.defaults;
			
			for(int i = 0; i < definitionsNode.ChildNodes.Count; i++) {
				// Comment, text and whitespace nodes are not XmlElements and are skipped.
				XmlElement childElement = definitionsNode.ChildNodes[i] as XmlElement;
				if (childElement == null) {
					continue;
				}
				XmlAttribute paramsAttr = childElement.Attributes["params"];
				// The global element must come before the categories, or they receive the plain
				// defaults.
				if (childElement.Name.Equals("global")) {
					_globalParameters = AudioParameters.defaults;
					if (paramsAttr != null) {
						_globalParameters.setValuesFromParamsString(paramsAttr.Value, AudioParameters.defaults);
					}
				}
				else if (childElement.Name.Equals("category")) {
					AudioCategoryDescription catDesc = new AudioCategoryDescription(childElement, _globalParameters);
					// Keyed by type, so two categories with the same name, or two unrecognised
					// names that both map to Unknown, leave only the last one.
					_categories[catDesc.type] = catDesc;
				}
			}
		}
		
		public AudioDescription findAudioDescription(string name) {
			// If a name exists in more than one category, dictionary enumeration order decides
			// which description is returned.
			foreach (KeyValuePair<AudioCategoryDescription.Type, AudioCategoryDescription> kvpair in _categories) {
				AudioDescription desc = kvpair.Value.findAudioDescription(name);
				if (desc != null) {
					return desc;
				}
			}
			return null;
		}
		
		public AudioCategoryDescription getCategoryDescription(AudioCategoryDescription.Type category) {
			// The indexer throws KeyNotFoundException for a type that had no category element,
			// unlike findAudioDescription, which returns null.
			return _categories[category];
		}
	}
}
