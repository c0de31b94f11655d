/*
 * Holds one sound entry of a category: its required name, optional format and variation count, and
 * parameters built by overlaying the entry's params on the category's resolved parameters.
 */
using System.Xml;
using System;

namespace Slingshot.Audio.Config
{
	public class AudioDescription
	{
		private string _name;
		private string _format;
		private int _variations;
		private AudioParameters _parameters;
		private AudioCategoryDescription _category;

		public AudioDescription(XmlNode xml, AudioCategoryDescription category) {
			_category = category;
			// The name attribute is required; without it, reading Value throws.
			_name = xml.Attributes["name"].Value;
			
			XmlAttribute formatAttr = xml.Attributes["format"];
			if (formatAttr != null) {
				_format = formatAttr.Value;
			}

			XmlAttribute variationsAttr = xml.Attributes["variations"];
			if (variationsAttr != null) {
				// Int32.Parse throws on non-numeric text; with no attribute the count stays 0.
				_variations = Int32.Parse(variationsAttr.Value);
			}
			
			XmlAttribute paramsAttr = xml.Attributes["params"];
			
			_parameters = AudioParameters.defaults;
			// With no params attribute the overlay returns the category values unchanged; for
			// example, category volume=0.5 gives this entry 0.5.
			_parameters.setValuesFromParamsString(paramsAttr != null ? paramsAttr.Value : null, category.parameters);
		}
		
		public string name { get { return _name; } }
		public string format { get { return _format; } }
		public int variations { get { return _variations; } }
		public AudioParameters parameters { get { return _parameters; } }
		public AudioCategoryDescription category { get { return _category; } }
	}
}
