/*
 * Handles the clear-bonus-mode event. It reads the bonus mode id from the payload and finds the
 * parent slot through the cascade config. On that slot it clears the stored bonus mode state and
 * sets progression to ENDED.
 */
namespace Slingshot.Game
{
	using System.Collections.Generic;
	using strange.extensions.command.impl;

	public class ClearBonusModeStateCommand : EventCommand
	{
		public const string EVENT                 = "ClearBonusModeStateCommand";
		public const string DATA_BONUS_MODE_ID 	  = "bonusModeId";

		private SlotModel _slotModel;
		private PlayerStatsModel _playerStats;
		private CascadeConfigModel _cascadeConfigModel;

		public ClearBonusModeStateCommand (PlayerStatsModel playerStats,
		                                   CascadeConfigModel cascadeConfigModel) : base()
		{
			_playerStats = playerStats;
			_cascadeConfigModel = cascadeConfigModel;
		}

		public override void Execute ()
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			// A missing id key becomes an empty string, which is passed on to the parent-slot
			// lookup.
			string bonusModeId = data.ContainsKey (DATA_BONUS_MODE_ID) ? data [DATA_BONUS_MODE_ID].ToString() : string.Empty;

			string currentParentMode = _cascadeConfigModel.getParentSlotIdForBonusMode (bonusModeId);
			_slotModel = _playerStats.getSlot (currentParentMode);

			// When no slot matches the parent id, the command changes nothing.
			if (_slotModel != null) {
				_slotModel.bonusModeState = null;
				_slotModel.bonusModeProgressionState = BonusModeProgressionState.ENDED;
			}
		}
	}
}
