/*
 * Opens the level-up dialog. It parses level, flag and slot values into fields, creates the view
 * and opens it behind current dialogs. setupDialogView fills the view from those fields only once
 * it is initialized. The view shows the next slot to unlock, any max bet unlocked at this level
 * and the coin award, all looked up from the cascade config and the machine mode description. A
 * prompt analytics event carrying the coin award is sent immediately.
 */
namespace Slingshot.Game
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using System.Collections.Generic;
	using Slingshot.Display;
    using Slingshot.Core;

	public class ShowLevelUpDialogCommand : EventCommand
	{
		private MainViewManager _mainViewManager;
		private LevelUpDialogView _dialogView;
		private ITextLocalizer _textLocalizer;
		private CascadeConfigModel _cascadeConfigModel;
		private MachineModeModel _machineModeModel;

		private uint _level;
		private bool _bonusPending;
		private bool _isDailyFreeSpin;
		private string _slotId;
		private bool _isInFreeSpinMode;

		
		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		
		public ShowLevelUpDialogCommand(Slingshot.Display.MainViewManager mainViewManager, ITextLocalizer textLocalizer, CascadeConfigModel cascadeConfigModel, MachineModeModel machineModeModel) : base()
		{
			_mainViewManager = mainViewManager;
			_textLocalizer = textLocalizer;
			_cascadeConfigModel = cascadeConfigModel;
			_machineModeModel = machineModeModel;
		}

		public override void Execute()
		{
			// evt.data must be a Dictionary<string, object>; otherwise the ContainsKey calls
			// throw.
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;

			_level = 0;
			if(data.ContainsKey("level"))
			{
				uint.TryParse(data["level"].ToString(), out _level);
			}

			_bonusPending = false;
			if(data.ContainsKey("bonusPending"))
			{
				bool.TryParse(data["bonusPending"].ToString(), out _bonusPending);
			}
			
			_isDailyFreeSpin = false;
			if (data.ContainsKey("isFromDailyFreeSpin"))
			{
				bool.TryParse(data["isFromDailyFreeSpin"].ToString(), out _isDailyFreeSpin);
			}

			// Without a "slotId" key, _slotId stays null and is handed to the view as
			// currentSlotId.
			if (data.ContainsKey("slotId"))
			{
				_slotId = data["slotId"].ToString();
			}

			_isInFreeSpinMode = false;
			if (data.ContainsKey("isInFreeSpinMode"))
			{
				bool.TryParse(data["isInFreeSpinMode"].ToString(), out _isInFreeSpinMode);
			}

			_dialogView = DisplayElementUtils.createView<LevelUpDialogView>("emptyView");
			_dialogView.setup("LevelUpDialogView");
			// The callback is registered before opening, so the fields parsed above are already
			// set when it runs.
			_dialogView.callWhenInitialized(setupDialogView);
			_mainViewManager.dialogManager.openDialogInBack(_dialogView);
			
			AnalyticsData levelAward;
			// getCoinsAwarded is evaluated here for analytics and again in setupDialogView for
			// display; both read the same config.
			uint coinsAwarded = getCoinsAwarded(_level);
			levelAward = new AnalyticsData(coinsAwarded.ToString(), "award");
			_analyticsService.submitEventWithAutoParameters("kontagent_facebookLevelUpPrompt", new List<string>(){"level","timestamp","coins","diamonds"}, new List<AnalyticsData>(){levelAward});
		}

		private void setupDialogView(params object[] args)
		{
			_dialogView.level = _level;
			_dialogView.bonusPending = _bonusPending;
			_dialogView.isFromDailyFreeSpin = _isDailyFreeSpin;
			_dialogView.currentSlotId = _slotId;
			_dialogView.isInFreeSpinMode = _isInFreeSpinMode;
			
			calvetra.cascade.proto.SlotConfig nextSlot = getNextSlot(_level);
			if(nextSlot != null)
			{
				// The slot's display name is looked up with the key slot id + "_title".
				_dialogView.setNextUnlockLevel(_level, (int)nextSlot.unlockLevel, _textLocalizer.getText(nextSlot.id + "_title"));
			}

			long maxBetUnlockNumber = getMaxBetUnlock(_level);
			// A level with no matching bet multiplier gives 0, and then nothing is shown.
			if(maxBetUnlockNumber > 0)
			{
				_dialogView.showMaxBetUnlock(maxBetUnlockNumber);
			}
			
			uint coinsAwarded = getCoinsAwarded(_level);
			if(coinsAwarded > 0)
			{
				_dialogView.showCoinsAwarded(coinsAwarded);
			}
		}
				
		/// <summary>
		/// Returns the slot with the smallest unlockLevel strictly above level, or null. For
		/// example, level 5 with slots unlocking at 3, 8 and 6 returns the 6; on a tie the first
		/// one found is kept.
		/// </summary>
		private calvetra.cascade.proto.SlotConfig getNextSlot(uint level)
		{
			calvetra.cascade.proto.SlotConfig nextSlot = null;
			foreach(calvetra.cascade.proto.SuiteConfig suiteConfig in _cascadeConfigModel.config.suites)
			{
				foreach(calvetra.cascade.proto.SlotConfig slotConfig in suiteConfig.slots)
				{
					if(level < slotConfig.unlockLevel)
					{
						if(nextSlot == null || slotConfig.unlockLevel < nextSlot.unlockLevel)
						{
							nextSlot = slotConfig;
						}
					}
				}
			}
			return nextSlot;
		}
		/// <summary>
		/// Uses the first xpLevels entry whose level matches; if coinsToAward is not specified, or
		/// no entry matches, the result is 0.
		/// </summary>
		private uint getCoinsAwarded(uint level)
		{
			foreach(calvetra.cascade.proto.XPLevelConfig xpLevelConfig in _cascadeConfigModel.config.xpLevels)
			{
				if(level == xpLevelConfig.level)
				{
					return xpLevelConfig.coinsToAwardSpecified ? xpLevelConfig.coinsToAward : 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns the bet amount at the index of the bet multiplier whose level equals level,
		/// computed by MachineModeMathUtils. It gives 0 if the description or its list is null or
		/// nothing matches, and if several entries match, the last one wins.
		/// </summary>
		private long getMaxBetUnlock(uint level)
		{
			long maxBetUnlock = 0;

			if(_machineModeModel.description != null)
			{
				if(_machineModeModel.description.betMultipliers != null)
				{
					foreach (calvetra.cascade.proto.BetDescription betDescription in _machineModeModel.description.betMultipliers)
					{
						if(betDescription.level == level)
						{
							maxBetUnlock = MachineModeMathUtils.getBetAmountAtLevel(_machineModeModel.description, _machineModeModel.description.betMultipliers.IndexOf(betDescription));
						}
					}
				}
			}

			return maxBetUnlock;
		}
	}
}
