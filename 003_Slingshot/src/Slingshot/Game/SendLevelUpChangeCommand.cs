/*
 * Persists one level change. It reads an XPModel from "xp" and a coin count from "coinsAwarded",
 * then calls SaveDeltaHelper to begin, batch and flush the change in that order. XpEarnedCommand
 * dispatches SEND_LEVEL_UP_CHANGE with these keys once per level gained.
 */
namespace Slingshot.Game
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using System.Collections.Generic;
    using Slingshot.Save;
	
	public class SendLevelUpChangeCommand : EventCommand
	{
		private SaveDeltaHelper _saveHelper;
		private XPModel _xpModel;
		private int _coinsAwarded;

		public SendLevelUpChangeCommand(SaveDeltaHelper saveDeltaHelper) : base()
		{
			_saveHelper = saveDeltaHelper;
		}

		public override void Execute()
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;

			// A missing "xp" key yields null, while a value of another type throws
			// InvalidCastException.
			_xpModel = data.ContainsKey("xp") ? (XPModel) data["xp"] : null;
			
			int coinsAwarded = 0;
			if (data.ContainsKey("coinsAwarded"))
			{
				// The sender stores a uint; values above int.MaxValue fail to parse and become 0.
				int.TryParse (data["coinsAwarded"].ToString (), out coinsAwarded);
			}
			_coinsAwarded = coinsAwarded;
			
			_saveHelper.beginLevelUpChange(_xpModel, _coinsAwarded);
			_saveHelper.batchChange();
			_saveHelper.flush();
		}
	}
}
