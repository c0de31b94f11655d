/*
 * Answers whether the player has seen a first-time event. The flags are keyed by the numeric
 * values that FirstTimeConfigModel maps event names to.
 */
using System.Collections.Generic;

using calvetra.cascade.proto;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class FirstTimeFlagsModel : BaseModel
	{	
		private bool _cheatNotSeen;
		
		private FirstTimeConfigModel _configModel;
		
		public FirstTimeFlagsModel(FirstTimeConfigModel configModel)
		{
			_configModel = configModel;
		}
		
		/// <summary>
		/// Replaces all the flags; a null list leaves none.
		/// </summary>
		public void setFlags(List<FirstTimeFlag> firstTimeFlags)
		{
			_flags = new Dictionary<uint, bool>();
			
			if (firstTimeFlags != null) 
			{
				foreach (FirstTimeFlag flag in firstTimeFlags) 
				{
					_flags[flag.ft_enum] = flag.has_seen;
				}
			}
		}
		
		public bool hasSeenById(string id)
		{
			if (_configModel != null)
			{
				uint val = _configModel.getConfigMapping(id);
				return hasSeen(val);
			}
			else
			{
				return true;
			}
		}
		
		/// <summary>
		/// The checks run in order: the cheat flag forces false, then UNSET counts as seen, then
		/// ids with no flag count as not seen.
		/// </summary>
		public bool hasSeen(uint id)
		{
			if (_cheatNotSeen)
			{
				return false;
			}
			
			if (id == FirstTimeConfigModel.UNSET) {

				return true;
			}
			
			if (_flags.ContainsKey(id)) {

				return _flags[id];
			}
			else {
				
				return false;
			}
		}
		
		public void setSeenFlag(uint id, bool seen = true)
		{
			_flags[id] = seen;			
		}
		
		private Dictionary<uint, bool> _flags = new Dictionary<uint, bool>();
	}
}
