/*
 * Maps first-time event type strings to numeric enum values in both directions and keeps each
 * event's configuration under its number. setConfig rebuilds all of this each time it is called.
 * Lookups fall back to UNSET (0) or null when a type is unknown.
 */
using System.Collections.Generic;

using calvetra.cascade.proto;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class FirstTimeConfigModel : BaseModel
	{
		public const uint UNSET = 0;
		
		public FirstTimeConfigModel()
		{
			reset();
		}
		
		private void reset()
		{
			_config = new Dictionary<uint, FirstTimeEventItem>();
			_mapping = new Dictionary<string, uint>();
			_mappingReverse = new Dictionary<uint, string>();
		}

		/// <summary>
		/// enum_map is read before events because an event whose type has no mapping is logged and
		/// skipped. A type or value repeated in enum_map makes Add throw.
		/// </summary>
		public void setConfig(FirstTimeConfig config)
		{
			reset();
			
			foreach (FirstTimeEventMapping item in config.enum_map)
			{
				_mapping.Add(item.event_type, item.enum_value);
				_mappingReverse.Add(item.enum_value, item.event_type);
			}

			foreach (FirstTimeEventItem item in config.events)
			{
				if (_mapping.ContainsKey(item.type))
				{
					_config.Add(_mapping[item.type], item);
				}
				else
				{
					Logger.LogError(LogGroups.Gameplay, "Enum does not exist for first time event {0}", item.type);
				}
			}
		}
		
		public List<FirstTimeResult> getEventOutcome(string type)
		{
			if (!_mapping.ContainsKey(type))
			{
				return null;
			}
			
			FirstTimeEventItem item =  _config.ContainsKey(_mapping[type]) ? _config[_mapping[type]] : null;
			
			if (item != null)
			{
				return item.results;
			}
			
			return null;
		}

		public uint getConfigMapping(string type)
		{
			if (_mapping.ContainsKey(type))
			{
				return _mapping[type];
			}

			return UNSET;
		}
		
		/// <summary>
		/// An unknown number returns "0", the text of UNSET, not null.
		/// </summary>
		public string getConfigMapping(uint type)
		{
			if (_mappingReverse.ContainsKey(type))
			{
				return _mappingReverse[type];
			}

			return UNSET.ToString();
		}

		private Dictionary<uint, FirstTimeEventItem> _config;
		private Dictionary<string, uint> _mapping;
		private Dictionary<uint, string> _mappingReverse;
	}
}
