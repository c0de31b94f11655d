/*
 * Starts a bonus mode transition. It gathers the mode, type, suite, library, audio pack and view
 * config class data properties, plus the machine id, bet level and reel positions, into one
 * dictionary and raises it on the view as a single event.
 */
using System.Collections.Generic;
namespace Slingshot.Game
{
	public class BonusModeTransitionAction : WinCyclerActionBase
	{
		public const string ACTION_EVENT = "BonusModeTransitionActionEvent";

		public const string TYPE = "type";
		public const string SUITE = "suite";
		public const string MODE = "mode";
		public const string LIBRARY = "library";
		public const string AUDIO_PACK = "audioPack";
		public const string VIEW_CONFIG_CLASS = "viewConfigClass";

		public BonusModeTransitionAction(uint duration = 0, uint priority = 0) : base(duration, priority)
		{
		}
		
		public override void start()
		{
			Dictionary<string, object> parms = new Dictionary<string, object>();
			parms.Add(MODE, getDataProperty(MODE));
			parms.Add(TYPE, getDataProperty(TYPE));
			// The suite value is read from the "suite" property but passed on under the "suiteId"
			// key.
			parms.Add("suiteId", getDataProperty(SUITE));
			parms.Add("machineId", view.slotConfig.id);
			parms.Add("betLevel", betLevel);
			parms.Add("reelPositions", reelPositions);
			parms.Add(LIBRARY, getDataProperty(LIBRARY));
			parms.Add(AUDIO_PACK, getDataProperty(AUDIO_PACK));
			parms.Add(VIEW_CONFIG_CLASS, getDataProperty(VIEW_CONFIG_CLASS));
			view.triggerEvent(ACTION_EVENT, parms);			
		}
	}
}
