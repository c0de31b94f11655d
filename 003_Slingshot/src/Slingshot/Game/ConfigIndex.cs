/*
 * Builds a name-to-entry lookup from JSON whose "configuration-index" object maps each config name
 * to an object with optional "cdn-url" and "server-url" strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;

namespace Slingshot.Game
{
	public class ConfigIndex
	{
		private Dictionary<string, ConfigEntryIndex> configEntryMap = null;

		public ConfigIndex() 
		{
			configEntryMap = new Dictionary<string, ConfigEntryIndex>();
		}

		public static ConfigIndex fromJSON(string json)
		{
			if (string.IsNullOrEmpty(json)) throw new ArgumentError("Null JSON object");

			Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string,object>>(json);

			if (!dictionary.ContainsKey("configuration-index")) {
				throw new ArgumentError("Not valid config index");
			}

			ConfigIndex configIndex = new ConfigIndex();

			// Nested values come back from Json.NET as objects, so each is turned back into JSON
			// text with Convert.ToString and deserialized again.
			Dictionary<string, object> configurationIndex = JsonConvert.DeserializeObject<Dictionary<string,object>>(Convert.ToString(dictionary["configuration-index"]));

			foreach (string key in configurationIndex.Keys)
			{
				object cdnUrl = null;
				object serverUrl = null;

				Dictionary<string, object> configEntry = JsonConvert.DeserializeObject<Dictionary<string,object>>(Convert.ToString(configurationIndex[key]));
				configEntry.TryGetValue("cdn-url", out cdnUrl);
				configEntry.TryGetValue("server-url", out serverUrl);
				// A missing key or non-string value leaves that URL null; a repeated name
				// overwrites the earlier entry.
				configIndex.addConfigEntryIndex(new ConfigEntryIndex(key, cdnUrl as string, serverUrl as string));
			}

			return configIndex;
		}
		
		/// <summary>
		/// Unknown names give null instead of throwing.
		/// </summary>
		public ConfigEntryIndex getEntry(string value)
		{
			return configEntryMap.ContainsKey(value) ? configEntryMap[value] : null;
		}

		private void addConfigEntryIndex(ConfigEntryIndex configEntryIndex)
		{
			configEntryMap[configEntryIndex.name] = configEntryIndex;
		}
	}
}
