/*
 * Shows the "new slot unlocked" dialog after a level-up. It reads level, bonusPending, newGame,
 * isFromDailyFreeSpin and slotId from the event's dictionary, which uses the same keys
 * LevelUpDialogMediator.onDialogClosed packs into CHECK_NEW_SLOT. It then searches the cascade
 * config for a slot whose unlockLevel equals that level. The dialog opens behind any current
 * dialog, unless the player's current slotId is already that slot. Each run also asks for a fresh
 * product catalog and the IPN config, and requests the level-up placement unless newGame is set.
 */
namespace Slingshot.Game
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using System.Collections.Generic;
	using Slingshot.Display;
    using Slingshot.Core;
	
	public class LevelUpCheckNewSlotCommand : EventCommand
	{
		/// <summary>
		/// Both fields come from the constructor and are only read afterwards.
		/// </summary>
		private MainViewManager _mainViewManager;
		
		private CascadeConfigModel _cascadeConfigModel;
		[Inject]
		public MTXService _mtxService
		{
			get; set;
		}
		
		private uint _level;
		private bool _bonusPending;
		private bool _isFromDailyFreeSpin;
        private bool _newGame;
		
		public LevelUpCheckNewSlotCommand(Slingshot.Display.MainViewManager mainViewManager, CascadeConfigModel cascadeConfigModel) : base()
		{
			_mainViewManager = mainViewManager;
			_cascadeConfigModel = cascadeConfigModel;
		}
		
		public override void Execute()
		{
			_mtxService.forceGetProductCatalog();
			
			dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig"));
						
			// The event data must be a Dictionary<string, object>; otherwise data is null and the
			// first ContainsKey call throws.
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			uint level = 0;
			if(data.ContainsKey("level"))
			{
				// TryParse leaves level at 0 when the value is not a valid uint, so a bad "level"
				// only matches slots whose unlockLevel is 0.
				uint.TryParse(data["level"].ToString(), out level);
			}
			_level = level;
			
			bool bonusPending = false;
			if(data.ContainsKey("bonusPending"))
			{
				bool.TryParse(data["bonusPending"].ToString(), out bonusPending);
			}
			_bonusPending = bonusPending;
            
            bool newGame = false;
			if(data.ContainsKey("newGame"))
			{
				bool.TryParse(data["newGame"].ToString(), out newGame);
			}
			_newGame = newGame;
			
			_isFromDailyFreeSpin = false;
			if (data.ContainsKey("isFromDailyFreeSpin"))
			{
				// Parses straight into the field, so a missing or unparsable value leaves it
				// false.
				bool.TryParse(data["isFromDailyFreeSpin"].ToString(), out _isFromDailyFreeSpin);
			}
			
			string slotId = string.Empty;
			if (data.ContainsKey("slotId"))
			{
				slotId = data["slotId"].ToString();
			}

			BetterList<string> result = new BetterList<string>();
            
			//determine if a new slot unlock happened at this level
			result = getUnlockedSuiteAndSlotId(_level);
            
            // if new slot to unlock, then show new slot dialog, unless user has unlocked one by playing
			if ((result != null) && (!string.Equals(slotId, result[1])))
			{
				LevelUpNewSlotDialogView newSlotDialogView = DisplayElementUtils.createView<LevelUpNewSlotDialogView>("emptyView");
				// The third argument is true only when neither a bonus nor a daily free spin is
				// pending: for example, bonusPending=true gives false.
				newSlotDialogView.SetIds(result[0], result[1], !_bonusPending && !_isFromDailyFreeSpin);
				newSlotDialogView.setup("LevelUpNewSlotDialogView");
				// openDialogInBack queues the dialog behind whatever dialog is currently showing.
				_mainViewManager.dialogManager.openDialogInBack(newSlotDialogView);
            }
            
            // newGame is true when the level-up dialog's share button started a Facebook login,
            // which sets PlayhavenModel.transitionToNewGame.
            if(!_newGame)
            {
                // play HavenPlacement level_up regardless of whether new slot is unlocked or not
                dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(0));
            }
		}

		/// <summary>
		/// Returns [suiteId, slotId] for the first slot, in suite and slot order, whose unlockLevel
		/// equals level, or null if none does. For example, level 5 with suite A holding slots at 3
		/// and 5 gives [A, id of the level-5 slot]; a second slot at level 5 would never be
		/// reported.
		/// </summary>
		private BetterList<string> getUnlockedSuiteAndSlotId(uint level)
		{
			BetterList<string> result = new BetterList<string>();
			foreach (calvetra.cascade.proto.SuiteConfig suiteConfig in _cascadeConfigModel.config.suites)
			{
				foreach (calvetra.cascade.proto.SlotConfig slotConfig in suiteConfig.slots)
				{
					if (level == slotConfig.unlockLevel)
					{
						result.Add(suiteConfig.id);
						result.Add(slotConfig.id);
						return result;
					}
				}
			}
			return null;
		}
	}
}
