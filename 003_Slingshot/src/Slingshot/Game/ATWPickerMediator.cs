/*
 * Runs a picker bonus round. Once the injected view reports it is initialized, the mediator takes
 * the view's PickerModel, subscribes to its award and completion signals and to the view's pick,
 * accept and reject events, and requests a UI config whose sfx thresholds choose reveal sounds.
 * Each pick goes through the model, plays matching feedback and is reported to the dispatcher.
 * When the model says the round is over, timers show either the retry offer (reject mode with
 * retries left) or the results dialog. Showing results totals the awards, credits the player, and
 * dismissing the dialog sends exit events and returns to the parent slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Slingshot.Game
{
	public class ATWPickerMediator : EventMediator
	{
		private const string REJECT_AUDIO = "picker_reject";
		private const string ACCEPT_AUDIO = "picker_accept";
		private const string UI_CONFIG_SUFFIX = "_ui";

		[Inject]
		public ATWPickerView contentView{ get; set; }

		[Inject]
		public MainViewManager mainViewManager{ get; set; }

		[Inject]
		public ConfigService configService { get; set; }

		[Inject]
		public PlayerStatsModel playerstats { get; set; }

		[Inject]
		public FirstTimeConfigModel firstTimeConfig { get; set; }

		[Inject]
		public BasePlayerModel basePlayer { get; set; }

		[Inject]
		public CascadeConfigModel cascadeConfig { get; set; }

		[Inject]
		public QuestsConditionsModel _questsConditionsModel { get; set; }

		/// <summary>
		/// Set from the view in onViewReady; every handler below relies on it being present.
		/// </summary>
		private PickerModel _model;
		/// <summary>
		/// Stays null if the config result is missing or no mode entry's modeName equals the
		/// model's modeType; findAudioForAward then falls back to a fixed coin sound.
		/// </summary>
		private calvetra.cascade.proto.PickerModeUIConfig _uiConfig;
		private calvetra.cascade.proto.ATWPickerConfig _config;
		private string _parentID;

		/// <summary>
		/// Holds the distinct coin and multiplier counts of the current level in descending order;
		/// onAudioForAwardNotFound pairs index i here with index i of audioAssetNames.
		/// </summary>
		private List<long> thresholdLevels = new List<long> ();
		private List<string> audioAssetNames = new List<string> ();

		/// <summary>
		/// Running totals filled by processPickerAwards and read by initResultsView once the
		/// results dialog initializes.
		/// </summary>
		private double _coinsAwarded;
		private ulong _diamondsAwarded;
		private long _picksAwarded;

		public override void OnRegister()
		{
			base.OnRegister ();
			// Setup waits for the view, because the picker model and pickerName both come from it.
			contentView.callWhenInitialized (onViewReady);
		}

		private void onViewReady(params object[] args)
		{
			_model = contentView.pickerModel;
			_model.pickerAwarded.AddListener (this.onAwarded);
			_config = cascadeConfig.getATWPickerConfigById (_model.modeId);
			_parentID = cascadeConfig.getParentSlotIdForBonusMode (_model.modeId);

			// The same placement id is shown here and hidden again in OnRemove.
			dispatcher.Dispatch ("event_playhaven_show_placement", new PlacementPayload (9, true));
			// The global HUD stays disabled until onResultsDismissed triggers globalHudEnable.
			mainViewManager.screenRootEventHandler.triggerEvent ("globalHudDisable");

			contentView.addListener ("ATWPickerViewEvents_PickableClicked", onPick);
			contentView.addListener ("ATWPickerViewEvents_AcceptWinningsClicked", onTakeWinnings);
			contentView.addListener ("ATWPickerViewEvents_RejectWinningsClicked", onConsumeRetry);
			_model.pickerComplete.AddListener (onPickerComplete);

			GameAudioManager.Instance.playMusic ("ATW_picker_loop");

			// The config name is the view's pickerName plus "_ui"; onConfigSuccess tolerates a
			// missing or mistyped result and still builds thresholdLevels from the model.
			this.configService.getConfig(contentView.pickerName + UI_CONFIG_SUFFIX, typeof(calvetra.cascade.proto.PickerUIConfig), onConfigSuccess);

			// Offer controls are shown but disabled until a finished reject-mode round offers a
			// retry.
			contentView.showOfferModeControls();
			contentView.disableOfferModeControls();

			// The achievement key joins the parent slot id, "_picker_" and the mode type, so
			// parent "slotA" in mode "standard" gives "slotA_picker_standard".
			dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", AchievementsContextEvent.triggerAchievementEvent(_parentID + "_picker_" + _model.modeType, 1));

		}

		public override void OnRemove()
		{
			_model.pickerAwarded.RemoveListener (this.onAwarded);
			_model.pickerComplete.RemoveListener (onPickerComplete);

			dispatcher.Dispatch ("event_playhaven_show_placement", new PlacementPayload (9, false));

			base.OnRemove ();
		}

		/// <summary>
		/// Takes the first mode entry whose modeName equals the model's modeType, then rebuilds
		/// both sound lookup lists.
		/// </summary>
		private void onConfigSuccess(IEvent evt)
		{
			if(evt.data != null)
			{
				ConfigRequestState requestState = evt.data as ConfigRequestState;
				if (requestState != null && requestState.returnData != null) 
				{
					calvetra.cascade.proto.PickerUIConfig pickerUIConfig = requestState.returnData as calvetra.cascade.proto.PickerUIConfig;
					if (pickerUIConfig != null) 
					{
						for (int i = 0; i < pickerUIConfig.mode.Count; i++) 
						{
							calvetra.cascade.proto.PickerModeUIConfig config = pickerUIConfig.mode[i];
							if (config.modeName == _model.modeType) 
							{
								_uiConfig = config;
								break;
							}
						}
					}
				}
			}

			Picker pickerForLevel = _model.pickerForLevel;
			thresholdLevels.Clear ();
			for (int i = 0; i < pickerForLevel.awards.Count; i++) 
			{
				PickerResult pickerItem = pickerForLevel.awards [i];
				// Only type 0 awards named coins or multiplier add thresholds, and repeated counts
				// are skipped.
				if (pickerItem.type == 0) 
				{
					if (pickerItem.name.Equals ("coins") || pickerItem.name.Equals ("multiplier")) 
					{
						if (thresholdLevels.Contains(pickerItem.count) == false) {
							thresholdLevels.Add (pickerItem.count);
						}
					}
				}
			}
			// Sort then Reverse leaves the counts descending, so counts 50, 10, 50, 200 become
			// 200, 50, 10.
			thresholdLevels.Sort ();
			thresholdLevels.Reverse ();

			audioAssetNames.Clear ();
			// Every sfx asset is collected in threshold order, so a threshold with several sfx
			// actions adds several entries.
			if (_uiConfig != null) 
			{
				for (int i = 0; i < _uiConfig.awardThreshold.Count; i++) 
				{
					calvetra.cascade.proto.Threshold threshold = _uiConfig.awardThreshold[i];
					foreach(var item in threshold.awardAction){
						if (item.actionType == "sfx") 
						{
							audioAssetNames.Add(item.assetName);
						}
					}
				}
			}
		}

		private void onPickerComplete(PickerModel pickerModel)
		{
			disableButtons();
		}

		private void onPick(IEvent evt)
		{
			Dictionary<string, object> dict = evt.data as Dictionary<string, object>;
			int tileIndex = (int)dict ["index"];
			// Captured before _model.pick runs; the revealed award and the pick report both read
			// this picker.
			Picker pickerForLevel = _model.pickerForLevel;

			int pickResult = _model.pick(tileIndex);

            ATWPickableView pickable = dict["pickableView"] as ATWPickableView; 
            PickerResult resultObject = pickerForLevel.awards[tileIndex];

			contentView.playAudio("picker_reveal");

			// Anticipation plays when one pick or one whammy remains and at least one was already
			// made, e.g. 3 picks available with 2 made.
			if ((_model.picksAvailable == _model.picksMade + 1 && _model.picksMade > 0) || (_model.whammysAllowed == _model.whammysMade + 1 && _model.whammysMade > 0)) {
				contentView.playAnticipation(null);
			}

			// A match takes priority over a whammy; other non-match modes play a positive reveal
			// with a sound by award name, and match mode without a match only shows selection.
			if (_model.matchWasMade) 
			{
				pickable.playMatch(true);
                contentView.playAudio("picker_match");

				if (_model.isPickerOver) 
				{
					contentView.playMatches(resultObject);
				}
			} 
            else if (resultObject.type == PickerResultType.WHAMMY) 
			{
                pickable.playNegative();
                contentView.playAudio("picker_whammy");

				if(_model.isPickerOver)
				{
					contentView.playLose();
				}
			}
			else if(_model.modeType != "match")
			{
                pickable.playPositive();

                contentView.playPositiveSometimes();

				switch (resultObject.name) 
				{
				case "diamonds":
					contentView.playAudio("picker_diamond_win");
					break;
				case "picks":
					contentView.playAudio("picker_more_picks");
					break;
				default:
					// Any other award name gets a sound chosen by its count from the UI
					// thresholds.
					contentView.playAudio(findAudioForAward(resultObject.count));
					break;
				}
			} 
			else 
			{
                pickable.playSelect();
			}

			contentView.update ();

			// Only picks that produced an award are sent through batchPickChange, as a one-item
			// list.
			if (_model.pickedAward != null)
			{
				List<PickerAward> resultingAwards = new List<PickerAward> ();
				resultingAwards.Add (_model.pickedAward);
				batchPickChange(pickerForLevel, pickResult, resultingAwards);
			}

			if(_model.isPickerOver)
			{
				// Delays stagger the sequence: reveal at 1s, then either the retry offer at 1.5s
				// (only reject mode's HUD has the offer controls) or the summary at 3s.
				TimerPlus.startAlarm(1000, performReveal);

				if (_model.modeType == ATWPickerTransitionCommand.PICKER_REJECT && _model.retriesAllowed > _model.retriesUsed)
				{
					TimerPlus.startAlarm(1500, contentView.showOfferModeControls);
				} 
				else
				{
					contentView.disableOfferModeControls();
					TimerPlus.startAlarm(3000, showResults);
				}
			}
		}


		private void onTakeWinnings(IEvent evt)
		{
			// Accepting the offer goes straight to results with no delay.
			showResults();
			contentView.playAudio (ACCEPT_AUDIO);
		}

		/// <summary>
		/// Spends a retry and replaces the current level's picker with a fresh random one, then
		/// refreshes the grid, blocks input and shuffles the tiles after 1s.
		/// </summary>
		private void onConsumeRetry(IEvent evt)
		{
			_model.useRetry();
			contentView.disableOfferModeControls ();

            _model.pickers[(int)_model.pickerLevel] = _model.generator.getRandomPicker(_model.pickerLevel, true);

			contentView.updateGridItems();
			contentView.playAudio (REJECT_AUDIO);

			contentView.disablePickableButtons ();

			TimerPlus.startAlarm(1000, () => {contentView.shuffle(null);});

			// On the last retry anticipation plays at 2.05s, after the shuffle has begun.
			if(_model.retriesAllowed == _model.retriesUsed)
			{
				TimerPlus.startAlarm(2050, () => {contentView.playAnticipation(null);});
			}
		}

		protected void onAwarded(PickerAward pickerAward, double multiplier)
		{
			string pickerResults = pickerAward.name;
			// Only "picks" awards act here: their count raises picksAvailable, so a 2-pick award
			// with 5 available allows 7.
			if (pickerResults.Equals("picks"))
			{
				_model.picksAvailable += (int)pickerAward.count;
			}
		}

		private void disableButtons()
		{
			contentView.disablePickableButtons (); 
		}

        private void performReveal()
        {
            contentView.performReveal();
        }

		private void playMatches(PickerResult picked)
		{
			contentView.playMatches (picked);
		}
			
		private void showResults()
		{
			// Awards are credited before the dialog is built; its initialization reads the totals
			// computed here, and its dismissal calls onResultsDismissed.
			processPickerAwards ();

			contentView.playAudio ("picker_summary");
			ATWPickerResultsDialogView resultsView = DisplayElementUtils.createView<ATWPickerResultsDialogView>();
            resultsView.setup (_config.layoutPack, _config.avatarPack, onResultsDismissed);
            resultsView.callWhenInitialized(initResultsView, resultsView);

			mainViewManager.dialogManager.openDialog (resultsView, false, 0.85f);
		}

		private void initResultsView(object[] args)
		{
			ATWPickerResultsDialogView resultsView = (ATWPickerResultsDialogView)args [0];
			// Each results-view setter adds a row, so the mode decides which rows appear:
			// multiplier shows the chain and coins, standard shows coins, nonzero diamonds and the
			// pick count, others show nonzero coins (always for strike) and nonzero diamonds.
			switch (_model.modeType) 
			{
			case "multiplier":
				resultsView.setMultiplierText (_model.betMultiplier, _model.awards);
				resultsView.coinsAwarded = _coinsAwarded;
				break;
			case "standard":
				resultsView.coinsAwarded = _coinsAwarded;
				if (_diamondsAwarded != 0)
					resultsView.diamondsAwarded = _diamondsAwarded;
				resultsView.awardSubtext = _model.picksMade.ToString ();
				break;
			default:
				if (_coinsAwarded != 0 || _model.modeType == "strike")
					resultsView.coinsAwarded = _coinsAwarded;
				if (_diamondsAwarded != 0)
					resultsView.diamondsAwarded = _diamondsAwarded;
				break;
			}
		}

		private void processPickerAwards()
		{
			// In multiplier mode coins start from betMultiplier, so a bet of 100 with multiplier
			// awards 2 and 3 totals 600, later appended as a coins award; award order matters
			// since a multiplier only scales coins counted before it.
			if (_model.modeType.Equals ("multiplier")) 
			{
				_coinsAwarded = _model.betMultiplier;
			}

			_model.handleLevelAwards ();
			foreach (PickerAward pickerItem in _model.awards) 
			{
				switch (pickerItem.name) 
				{
				case "coins":
					_coinsAwarded += pickerItem.count;
					break;
				case "diamonds":
					_diamondsAwarded += (ulong)pickerItem.count;
					break;
				case "picks":
					_picksAwarded += (long)pickerItem.count;
					break;
				case "multiplier":
					_coinsAwarded *= pickerItem.count;
					break;
				}
			}

			if (_model.modeType.Equals ("multiplier")) 
			{
				_model.awards.Add(new PickerAward("coins", _coinsAwarded));
			}

			// Quest progress gets the coin total truncated to long before the player's balances
			// rise.
			_questsConditionsModel.coinsEarned = (long)_coinsAwarded;
			dispatcher.Dispatch(new QuestEvent ("QuestEvent_EVALUATE_QUEST_PROGRESS", null));
			basePlayer.coins += _coinsAwarded;
			basePlayer.diamonds += _diamondsAwarded;
		}

		private string findAudioForAward(long count)
		{
			// Keeps the last sfx of the last threshold whose delta is at least count, so deltas
			// 100 and 500 with count 80 give the 500 entry's sound; no UI config gives
			// "picker_coin_win_1".
			string audio = null;
			if (_uiConfig != null) 
			{
				for (int i = 0; i < _uiConfig.awardThreshold.Count; i++) 
				{
					calvetra.cascade.proto.Threshold threshold = _uiConfig.awardThreshold[i];
					if (count <= threshold.delta) 
					{
						foreach(var item in threshold.awardAction){
							if (item.actionType == "sfx") 
							{
								audio = item.assetName;
							}
						}
					}
				}
				if (audio == null)
				{
					audio = onAudioForAwardNotFound(count);
				}
			} 
			else 
			{
				audio = "picker_coin_win_1";
			}
			return audio;
		}

		private string onAudioForAwardNotFound(long count)
		{
			// Walks levels from highest down, keeping the sound of the last level count does not
			// exceed, stopping at a lower level or the end of audioAssetNames; levels 200, 50, 10
			// with count 40 give index 1, and a count above 200 gives null.
			string audio = null;
			for (int i = 0; i < thresholdLevels.Count; i++) 
			{
				if (count <= thresholdLevels [i])
				{
					audio = audioAssetNames [i];
					if (i + 1 < audioAssetNames.Count) 
					{
						continue;
					}
				} 
				break;
			}

			return audio;
		}

		protected void onResultsDismissed()
		{
			// Exit events go first, then the HUD returns, the lobby selects the parent slot with a
			// from-bonus context, and music stops last.
			dispatchOnExitBonusModeEvents ();

			contentView.triggerEvent ("globalHudEnable", null);

			dispatcher.Dispatch ("LobbyEvents_SelectedSlot", new DataEvent ("LobbyEvents_SelectedSlot", false, new Dictionary<string, object>() {{"destination", _parentID}, {"context", "from_bonus_mode_to_base_mode"}}));

			Singleton<GameAudioManager>.Instance.stopMusic ();
		}

		protected void batchPickChange(Picker picker, int choice, List<PickerAward> awards)
		{
			// choice is the value _model.pick returned; it selects the award whose ADVANCE type
			// sets the advance flag, and is sent as uint along with the picker's level and index.
			dispatcher.Dispatch ("SendPickerBonusPickChangeCommand", new DataEvent ("SendPickerBonusPickChangeCommand", false, new Dictionary<string, object>() {
				{"bonusModeId", _model.modeId}
				, {"level", picker.level}
				, {"index", (uint)(picker.index)}
				, {"choice", (uint)(choice)}
				, {"advance", picker.awards[choice].type == PickerResultType.ADVANCE}
				, {"awards", awards}
			}));
		}

		protected void dispatchOnExitBonusModeEvents()
		{
			// Sends the awards with commitAward set, clears stored state for this mode id, then
			// shows the parent view's "_end" tutorial only when the first-time flag model reports
			// its key as not seen.
			dispatcher.Dispatch ("SendExitBonusModeChangeCommand", new DataEvent ("SendExitBonusModeChangeCommand", false, new Dictionary<string, object>() {
				{"awards", BonusStateHelper.generateProtoAwardsFromPickerAwards(_model.awards, false)}
				,{"bonusModeSubtype", _model.modeType}
				,{"bonusModeId", _model.modeId}
				, {"commitAward", true}
			}));

			dispatcher.Dispatch (new DataEvent ("ClearBonusModeStateCommand", false, new Dictionary<string, object>() {
				{"bonusModeId", _model.modeId}
			}));

			uint tutKey = firstTimeConfig.getConfigMapping (contentView.parentView.name + "_end");
			bool tutSeen = !playerstats.firstTimeFlagModel.hasSeen (tutKey);

			if (tutSeen) 
			{
				dispatcher.Dispatch(new DataEvent("TutorialPopupEvents_GenericTutorial", false, new Dictionary<string, object>() {{"type", contentView.parentView.name + "_end"}}));
			}
		}
	}
}
