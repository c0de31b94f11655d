/*
 * Maps each group element under the root to an array of the name attributes of its element
 * children.
 */
using System.Xml;
using System.Collections.Generic;

namespace Slingshot.Audio.Config {
	internal class AudioGroupsData {
		private Dictionary<string, string[]> _groupMap = null;
		
		public AudioGroupsData(XmlNode xml) {	
			xml = xml.ChildNodes[1];
			
			_groupMap = new Dictionary<string, string[]>();
			
			// SelectNodes("*") yields only element children, so comments and text are skipped.
			var children = xml.SelectNodes("*");
			for(int i = 0; i < children.Count; i++) {
				string groupName = children[i].Attributes["name"].Value;
				
				parseAudioFiles(groupName, children[i].SelectNodes("*"));
			}
		}
		
		public string[] getFilesInGroup(string name) {
			if (_groupMap.ContainsKey(name)) {
				return _groupMap[name];
			}
			return null;
		}
		
		private void parseAudioFiles(string groupName, XmlNodeList fileNodes) {
			if(!_groupMap.ContainsKey(groupName))
			{
				// The array for a repeated group name keeps the size of the first occurrence, and
				// later occurrences write into it from index 0.
				_groupMap.Add(groupName, new string[fileNodes.Count]);
			}
			
			string[] filenames = _groupMap[groupName];
			for(int i = 0; i < fileNodes.Count; i++)
			{
				filenames[i] = fileNodes[i].Attributes["name"].Value;
			}
		}
	}
}
