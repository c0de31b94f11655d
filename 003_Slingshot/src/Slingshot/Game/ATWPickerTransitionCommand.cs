/*
 * Runs the switch from a base game into an ATW picker bonus mode. Execute reads the destination
 * mode and optional picker type from the event and builds the list of allowed picker modes. It
 * then starts two asynchronous config loads: the base game's math description and the chosen
 * mode's PickerConfig. A Barrier tracks both loads, and the picker load ends in
 * createTransitionState, which stores the bonus state on the source slot and binds the
 * PickerModel. When both tasks complete, goToBonusMode opens the picker intro popup.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using Barrier = Slingshot.Game.Barrier;

namespace Slingshot.Game
{
	public class ATWPickerTransitionCommand : BonusModeTransitionCommand
	{
		public const string PICKER_STANDARD = "standard";
		public const string PICKER_MULTIPLIER = "multiplier";
		public const string PICKER_REJECT = "reject";
		public const string PICKER_STRIKE = "strike";
		public const string PICKER_MATCH = "match";

		/// <summary>
		/// This order matches allModes in populatePickerModes position by position, so a config
		/// mode becomes its config-name suffix by index; SURVIVAL shares its index with
		/// PICKER_STRIKE.
		/// </summary>
		private static string[] PICKER_MODES = {PICKER_STANDARD, PICKER_MATCH, PICKER_MULTIPLIER, PICKER_STRIKE, PICKER_REJECT};

		private const string LOAD_BASE_GAME_DESCRIPTION = "loadBaseGameDescription";
		private const string PICKER_MODEL_CREATED = "pickerModelCreated";
		private const string PICKER_TYPE = "pickerType";

		[Inject]
		public PlayerStatsModel playerStats { get; set; }

		[Inject]
		public CascadeConfigModel cascadeConfig { get; set; }

		[Inject]
		public ConfigService configService { get; set; }

		[Inject]
		public IScreenNavigationContext navigationContext { get; set; }

		public string destModeId = string.Empty;

		protected MachineModeDescription _baseGameDescription;
	
		private Barrier _barrier;

		private List<string> _pickerModes;

		/// <summary>
		/// This is an index into _pickerModes; -1 means no type was supplied, and loadConfig then
		/// picks one at random.
		/// </summary>
		private int _pickerMode = -1;

		public override void Execute()
		{
			base.Execute();

			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			
			if (data != null)
			{
				destModeId = data["destModeId"] as string;
				if (data.ContainsKey(PICKER_TYPE))
					_pickerMode = (int)data[PICKER_TYPE];
			}

			ATWPickerConfig config = cascadeConfig.getATWPickerConfigById(destModeId);

			populatePickerModes(config);
			
			// Both tasks are registered before either config request goes out, so every completion
			// reported later refers to a known task.
			_barrier = new Barrier();
			
			// Tasks.
			_barrier.addPendingTask(LOAD_BASE_GAME_DESCRIPTION);
			_barrier.addPendingTask(PICKER_MODEL_CREATED);

			_barrier.onComplete = (e)=>
			{
				goToBonusMode(config.layoutPack);
			};

			loadBaseGameConfig();

			// The base game request has already gone out, but with no modes PICKER_MODEL_CREATED
			// never completes, so onComplete does not run and the screen does not change.
			if (_pickerModes.Count == 0)
			{
				Logger.LogError(LogGroups.Gameplay, "pickerModes is empty! cascade_config possibly doesn't have any picker modes for: " + destModeId);
				return;
			}

			loadConfig();
		}

		protected void populatePickerModes(ATWPickerConfig config)
		{
			_pickerModes = new List<string>();
			
			List<ATWPickerModes> modes = config.modes;
			// A missing or empty mode list falls back to all five modes in the default order.
			if (config.modes == null || config.modes.Count == 0)
			{
				modes = new List<ATWPickerModes>
				{
					ATWPickerModes.STANDARD,
					ATWPickerModes.MATCH,
					ATWPickerModes.MULTIPLIER,
					ATWPickerModes.SURVIVAL,
					ATWPickerModes.REJECT
				};
			}

			List<ATWPickerModes> allModes = new List<ATWPickerModes>
			{
				ATWPickerModes.STANDARD,
				ATWPickerModes.MATCH,
				ATWPickerModes.MULTIPLIER,
				ATWPickerModes.SURVIVAL,
				ATWPickerModes.REJECT
			};

			// For example, config modes [MULTIPLIER, SURVIVAL] map to indices 2 and 3, giving
			// ["multiplier", "strike"].
			for (int i = 0; i < modes.Count; i++)
			{
				int index = allModes.IndexOf(modes[i]);
				_pickerModes.Add(PICKER_MODES[index]);
			}
		}

		private void loadConfig()
		{
			if (_pickerMode == -1)
				_pickerMode = RandomNumberGeneratorUtil.getRandomIntInRange(0, _pickerModes.Count - 1);

			// Override the cheat mode if not DEFAULT
			if (BuildGlobalProperties.isDevelopment && CheatManager.PICKER_GAME_MODE != CheatManager.PickerMode.DEFAULT)
			{
				_pickerMode = (int)CheatManager.PICKER_GAME_MODE;
			}

			// An index at or past the end of the list, such as a cheat mode beyond the configured
			// modes, requests no config, so the transition waits.
			if (_pickerMode < _pickerModes.Count)
			{
				// The config id joins the destination mode and the mode name, so destModeId "X"
				// with mode "match" requests "X_match".
				configService.getConfig(destModeId + "_" + _pickerModes[_pickerMode], typeof(PickerConfig), (e) =>
				{
					generatePickerModel((e.data as ConfigRequestState).returnData as PickerConfig);
				}, null, false);
			}

			// Reset the mode if in development
			if (BuildGlobalProperties.isDevelopment)
			{
				// The cheat is cleared after each use, so it affects only this one transition.
				CheatManager.PICKER_GAME_MODE = CheatManager.PickerMode.DEFAULT;
			}
		}

		private void generatePickerModel(PickerConfig config)
		{
			PickerGenerator generator = new PickerGenerator();
			
			generator.config = config;
			PickerModel model = generator.generatePickerModel(betLevel);
			model.modeId = destModeId;
			model.modeType = _pickerModes[_pickerMode];
			if (model.modeType == PICKER_MULTIPLIER)
			{
				// The generated multiplier is scaled by costToCover.delta from the base game
				// description; a multiplier of 3 with a delta of 5 becomes 15.
				model.betMultiplier = model.betMultiplier * _baseGameDescription.costToCover.delta;
			}

			createTransitionState(model);
		}
		
		private void createTransitionState(PickerModel model_)
		{
			SlotModel src = playerStats.getSlot(srcModeId);
			BonusModeStateData data = new BonusModeStateData();
			
			for (int i = 0, n = reelPositions.size; i < n; i++)
			{
				data.reelPositions.Add(reelPositions[i]);
			}
			
			BonusStateHelper.pickerStateFromModel(model_, data);

			src.bonusModeState = data;

			Dictionary<string, object> eventData = new Dictionary<string, object>{{"bonusModeId", destModeId}};
			dispatcher.Dispatch(new DataEvent("SendEnterBonusModeChangeCommand", false, eventData));

			// Any earlier PickerModel binding is removed first, so the new model replaces it.
			if (injectionBinder.GetBinding<PickerModel>() != null)
			{
				injectionBinder.Unbind<PickerModel>();
			}
			injectionBinder.Bind<PickerModel>().ToValue(model_);
			// This task is completed last, so the barrier proceeds only after the slot state, the
			// dispatch and the binding are all in place.
			_barrier.completePendingTask(PICKER_MODEL_CREATED, true);
		}

		private void goToBonusMode(string layoutPack)
		{
			IScreenNavigationPath navPath = new ScreenNavigationPath(srcModeId, DirectionConstants.FROM_BASE_MODE_TO_BONUS_MODE, destModeId);
			ATWPickerIntroPopup atwPickerIntroPopup = DisplayElementUtils.createView<ATWPickerIntroPopup>("emptyView", null, null, null);
			atwPickerIntroPopup.setup(layoutPack, "PositionBonusPickerIntro", layoutPack, _pickerMode, _pickerModes);

		    navigationContext.goToScreen(navPath, atwPickerIntroPopup, false);
		}

		private void onLoadBaseGameConfig(IEvent evt)
		{
			MachineModeDescription returnData = (evt.data as ConfigRequestState).returnData as MachineModeDescription;
			_baseGameDescription = returnData;
			
			// All done!
			_barrier.completePendingTask(LOAD_BASE_GAME_DESCRIPTION, true);
		}

		private void loadBaseGameConfig()
		{
			// The source mode's "_math" description is fetched here, and onLoadBaseGameConfig
			// stores it and completes LOAD_BASE_GAME_DESCRIPTION.
			configService.getConfig(srcModeId + "_math", typeof(MachineModeDescription), onLoadBaseGameConfig, null, false);
		}
	}
}
