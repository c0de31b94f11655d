using System.Collections.Generic;

using calvetra.cascade.proto;

using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;


namespace Slingshot.Game
{
	/// <summary>
	/// Unlocks every slot whose unlock level the player's xp level has reached and that isn't
	/// persisted yet, dispatching a suite unlock first when its suite has no progress yet.
	/// </summary>
	public class CheckForSlotUnlocksCommand : EventCommand
	{
		private PlayerStatsModel _playerStatsModel;
		private CascadeConfigModel _config;
		private KillSwitchService _killSwitchService;


		public CheckForSlotUnlocksCommand(PlayerStatsModel playerStatsModel, CascadeConfigModel config, KillSwitchService killSwitchService)
		{
			_playerStatsModel = playerStatsModel;
			_config = config;
			_killSwitchService=killSwitchService;
		}


		public override void Execute()
		{
			bool shouldUpdateModels = false;
			BetterList<string> unlockedSlotIds = new BetterList<string>();

			//iterate over each suite in the cascade config
			foreach (string suiteId in _config.suiteIds)
			{
				//iterate over each slot in that suite
				foreach (string slotId in _config.getSlotIdsInSuite(suiteId))
				{
					//get the model and the config object for the slot
					SlotModel model = _playerStatsModel.getSlot(slotId);
					SlotConfig config = _config.getSlotConfigById(slotId);

					//if the player's level is higher than or equal to the slot's unlock level
					//and the slot hasn't already been unlocked then unlock it.
					bool shouldUnlock = config.unlockLevel <= _playerStatsModel.xp.level;
					// persisted is the unlocked marker, so a slot already unlocked is skipped and
					// running this again dispatches nothing twice.
					if(shouldUnlock && !model.persisted)
					{
						//also check to see if the player's suite has already been unlocked
						if(!_playerStatsModel.hasSuiteProgress(suiteId))
						{
							//then unlock that as well
							SuiteProgressModel suiteProgress = _playerStatsModel.getSuiteProgress(suiteId);
							if (suiteProgress != null)
							{
								_playerStatsModel.suiteProgress.Add(suiteProgress);
							}
							
							// Dispatched even when getSuiteProgress returned null, so the suite
							// save is queued whether or not progress was added locally.
							dispatcher.Dispatch("SlotEvents_SuiteUnlock", suiteId);
						}

						//remember this so we can update the relevant models
						shouldUpdateModels = true;
						// Collected across all suites so the rate dialog gets every slot unlocked
						// in this pass.
						unlockedSlotIds.Add(slotId);

						//unlock the slot
						dispatcher.Dispatch("SlotEvents_SlotUnlock", slotId);
					}
				}
			}

			//if we unlocked a slot then we should update any model objects relying on the player's xp stats.
			if(shouldUpdateModels)
			{
				// Runs once after the loops rather than per slot, so dependent models refresh a
				// single time however many slots unlocked.
				_playerStatsModel.updateModelsBasedOffXP();

				// The rate dialog only comes up on a pass that unlocked something, with the kill
				// switch on and the level at or past the configured level.
				if (_killSwitchService.rateMyAppEnabled && _playerStatsModel.xp.level >= _config.rateMyAppAtLevel)
				{
					Dictionary<string, object> data  = new Dictionary<string, object>()
					{
						{"unlockedSlotIds", unlockedSlotIds}
					};
					dispatcher.Dispatch("ViralEvent_ShowRateThisAppDialog", new ViralEvent("ViralEvent_ShowRateThisAppDialog", false, data, false));
				}
			}
		}
	}
}
