/*
 * Handles a slot unlock whose event data is the slot id. Unless the slot is a transition element,
 * it is marked persisted and new, and a slot unlock change with its suite is written to the save
 * delta.
 */
using Slingshot.Save;

using strange.extensions.command.impl;


namespace Slingshot.Game
{
	public class SlotUnlockCommand : EventCommand
	{
		[Inject]
		public CascadeConfigModel _config { get; set; }
		[Inject]
		public PlayerStatsModel _playerStatsModel { get; set; } 

		private SaveDeltaHelper _saveHelper;
		private string _slotId;
		private string _suiteId;
		private SlotModel _slotModel;

		public SlotUnlockCommand(SaveDeltaHelper saveHelper)
		{
			_saveHelper = saveHelper;
		}

		public override void Execute()
		{
			_slotId = evt.data as string;
			_suiteId = _config.getSuiteForSlot(_slotId).id;
			_slotModel = _playerStatsModel.getSlot(_slotId);
			if(!_slotModel.isTransitionElement)
			{
				_slotModel.persisted = true;
				_slotModel.isNew = true;

				_saveHelper.beginSlotUnlockChange(_slotId, _suiteId);
				_saveHelper.batchChange();
			}
		}
	}
}
