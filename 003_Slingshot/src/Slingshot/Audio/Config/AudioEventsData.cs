/*
 * Loads the audio events XML into a tree of AudioNode objects and looks up an event's sound names
 * by a space-separated classification path plus an event name. "node" and "nodes" elements become
 * branches keyed by their classification or name attribute. "event" elements become leaves that
 * hold the name attributes of their element children. A lookup walks the path one segment at a
 * time from the root and returns null as soon as a segment or the final event is missing.
 */
using System.Xml;
using System;
using System.Collections.Generic;

namespace Slingshot.Audio.Config
{
	internal class AudioNode
	{
		private string _name;
		private string[] _sounds;
		private Dictionary<string, AudioNode> _children;

		public AudioNode(string name)
		{
			_name = name;
			_sounds = null;
			_children = null;
		}

		public AudioNode(XmlNode xml, string name = null)
		{
			// "name" is accepted as well as "classification" for backwards compatability
			_name = name;
			_sounds = null;
			_children = null;

			// a classification or name attribute overrides the given name
			XmlAttribute nameAttr = xml.Attributes["classification"];
			// classification is preferred; name is read only when classification is absent.
			if (nameAttr == null) {
				nameAttr = xml.Attributes["name"];
			}
			if (nameAttr != null) {
				_name = nameAttr.Value;
			}

			XmlNodeList children = xml.ChildNodes;
			// Elements with any other tag get neither sounds nor children, so both stay null.
			switch (xml.Name) {
				case "event":
					List<string> sounds = new List<string>();
					for (int i = 0; i < children.Count; i++) {
						if (children[i].NodeType != XmlNodeType.Element) {
							continue;
						}
						// Every element child of an event must have a name attribute.
						sounds.Add(children[i].Attributes["name"].Value);
					}
					_sounds = sounds.ToArray();
					break;
				case "nodes":
				case "node":
					_children = new Dictionary<string, AudioNode>();
					for (int i = 0; i < children.Count; i++) {
						if (children[i].NodeType != XmlNodeType.Element) {
							continue;
						}
						AudioNode node = new AudioNode(children[i]);
						// Add throws ArgumentException for a duplicate key among siblings, and
						// ArgumentNullException for a child with neither attribute, whose name
						// stays null.
						_children.Add(node.name, node);
					}
					break;
			}
		}

		public string name { get { return _name; } }
		public string[] sounds { get { return _sounds; } }
		public Dictionary<string, AudioNode> children { get { return _children; } }

		public override string ToString()
		{
			return _name;
		}
	}

	internal class AudioEventsData
	{
		private AudioNode _root;
		
		/// <summary>
		/// The document's second child node becomes the root; the "&lt;root&gt;" name applies only
		/// if that element has no classification or name attribute.
		/// </summary>
		public AudioEventsData(XmlNode xml) {
			// resolve all nodes
			_root = new AudioNode(xml.ChildNodes[1], "<root>");
		}

		public string[] getSoundsInAudioEvent(string classificationName, string eventName)
		{
			AudioNode node = _root;

			// Example: classification "reel1 main" with event "wild pop" walks root, reel1, main,
			// then returns the sounds of main's child "wild pop".
			string[] classification = classificationName.Split(' ');
			for (int i = 0; i < classification.Length; i++) {
				if (node.children != null && node.children.ContainsKey(classification[i])) {
					node = node.children[classification[i]];
				} else {
					return null;
				}
			}

			if (node.children != null && node.children.ContainsKey(eventName)) {
				// If the matched child is a branch rather than an event, its sounds are null, so
				// null is returned here too.
				return node.children[eventName].sounds;
			}

			return null;
		}
	}
}
