/*
 * Records one spin in the save delta. It reads the mode id from the event data and opens a spin
 * change with the slot's suite, the ride status and the bet. It then applies the bet as a negative
 * award, the spin xp and each summed award, and batches the change.
 */
using System.Collections.Generic;

using Slingshot.Game;
using Slingshot.Save;

using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class SendSpinChangeCommand: EventCommand
	{
		private PlayerStatsModel _playerStatsModel;
		private MachineModeModel _model;
		private SaveDeltaHelper _saveHelper;
		private string _modeName = string.Empty;


		public SendSpinChangeCommand(PlayerStatsModel playerStats, MachineModeModel machineModel, SaveDeltaHelper saveHelper)
		{
			_playerStatsModel = playerStats;
			_model = machineModel;
			_saveHelper = saveHelper;
		}

		public override void Execute()
		{
			Dictionary<string, object> dataModel = evt.data as Dictionary<string, object>;
			// Without a modeId entry, _modeName keeps its earlier or empty value; a null dataModel
			// would throw here.
			if (dataModel.ContainsKey("modeId"))
			{
				_modeName = dataModel["modeId"].ToString();
			}

			calvetra.cascade.proto.RideStatus rideStatus = null;
			// Ride status is sent only when a ride id is set; otherwise it stays null.
			if (!string.IsNullOrEmpty(_playerStatsModel.rideStatus.rideId))
				rideStatus = _playerStatsModel.rideStatus.getRideStatus();

			_saveHelper.beginSpinChange(_modeName, _playerStatsModel.getSuiteForSlot(_modeName).id, rideStatus, _model.bet);

			//apply bet and spin xp to stats model
			_saveHelper.applyBetAward(_model.description.costToCover.awardId, -_model.bet);
			_saveHelper.applySpinAward("xp", _model.xpFromSpin);
			AwardSummary awards = _model.getAwardSummary();
			foreach (ActualAward award in awards.awardSums)
			{
				_saveHelper.applySpinAward(award.awardId, award.delta);
			}

			_saveHelper.batchChange();
		}
	}
}
