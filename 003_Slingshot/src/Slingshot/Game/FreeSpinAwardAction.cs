/*
 * When started, gathers the free spin mode, the total "free_spins" award and the popup mode into
 * one dictionary, then raises ACTION_EVENT on the view with it so listeners get all the award data
 * in a single event.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class FreeSpinAwardAction : WinCyclerActionBase
	{
		public const string ACTION_EVENT = "FreeSpinAwardAction_Event";
		public const string ACTION_READY = "FreeSpinAwardAction_Ready";
		public const string ACTION_DONE = "FreeSpinAwardAction_Done";
		public const string FREE_SPIN_MODE = "freeSpinMode";
		public const string FREE_SPIN_AWARD_COUNT = "freeSpinAwardCount";
		public const string FREE_SPIN_POP_UP_MODE = "freeSpinPopupMode";
		public const string VARIABLE_FREESPIN_POPUP_MODE = "VariableFreeSpinPopupMode";

		public FreeSpinAwardAction(uint duration = 0, uint priority = 100) : base(duration, priority)
		{
		}

		public override void start()
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add(FREE_SPIN_MODE, getDataProperty(FREE_SPIN_MODE, null));
			data.Add(FREE_SPIN_AWARD_COUNT, getTotalAward("free_spins", false));
			// A missing popup mode falls back to an empty string, while a missing free spin mode
			// stays null.
			data.Add(FREE_SPIN_POP_UP_MODE, getDataProperty(FREE_SPIN_POP_UP_MODE, string.Empty));
			view.triggerEvent(ACTION_EVENT, data, false, true);
		}
	}
}
