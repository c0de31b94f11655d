/*
 * Assembles one save change at a time and hands it to SaveService for batching to the server. Each
 * begin method replaces the current SaveDeltaBuilder with a fresh one, fills a typed change
 * message and passes it to setValuesInSaveChange. applySpinAward and applyBetAward then add awards
 * to that same builder. batchChange stamps the server time, builds the change, queues it through
 * the injected SaveService and clears the builder. The expected order is a begin call, then
 * optional award calls, then batchChange. A second begin call made before batchChange discards the
 * unbatched builder.
 */
using Lanmefen.Logging;
using System.Collections.Generic;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using calvetra.cascade.award;
using calvetra.cascade.proto.wallet;
using calvetra.cascade.save;

namespace Slingshot.Save
{
	// This class is used to batch changes that will be submitted to the server
	public class SaveDeltaHelper
	{
		/// <summary>
		/// Holds the change being assembled. It is null until a begin method runs and null again
		/// after batchChange, which is why batchChange checks it and the apply methods need a begin
		/// call first.
		/// </summary>
		private SaveDeltaBuilder _builder = null;
		
		/// <summary>
		/// Supplied by injection rather than by this class; both batchChange and flush call it, so
		/// it must be set before either runs.
		/// </summary>
		[Inject]
		public SaveService _saveService { get; set; }
		
		public SaveDeltaHelper()
		{
		}
		
		public void beginSpinChange(string machine, string suite, RideStatus ride, long betAmount)
		{
			// Both ids are required. Returning here skips beginChange, so an earlier unbatched
			// builder stays in place and the next batchChange submits that builder instead, or
			// nothing when the builder is null.
			if (machine == null || suite == null)
			{
				return;
			}
			
			beginChange();
			
			var message = new SpinChange();
			message.suiteId = suite; 
			message.betAmount = betAmount;
			message.machine_id = machine;
			
			// only set ride status if it's valid.
			if (ride != null && ride.rideId != null)
			{
				// A ride whose rideId is null is left off the message, the same as a null ride.
				message.rideStatus = ride;
			}
			
			_builder.setValuesInSaveChange(message);
		}
		
		public void beginSlotUnlockChange(string machine, string suite)
		{
			// Same guard as beginSpinChange: a null id leaves the current builder untouched.
			if (machine == null || suite == null)
			{
				return;
			}
			
			beginChange();
			
			var message = new SlotUnlockChange();
			message.machine_id = machine;
			message.SuiteProgressId = suite;
						
			_builder.setValuesInSaveChange(message);
		}
		public void beginSuiteUnlockChange(string suite)
		{
			if (suite == null)
			{
				return;
			}
			
			beginChange();
			
			var message = new SuiteUnlockChange();
			message.SuiteProgressId = suite;
						
			_builder.setValuesInSaveChange(message);
		}
			
		public void beginLevelUpChange(XPModel xpModel, int coinsToAward = 0, int diamondsToAward = 0)
		{
			// Same guard as the other begin methods: a null model leaves the current builder
			// untouched.
			if (xpModel == null)
			{
				return;
			}
			
			beginChange();
			
			// begin by creating a change for the XP
			XP xp = new XP();
			// Only level and points are copied into the XP message; the coin and diamond awards
			// default to 0 when not given.
			xp.level = xpModel.level;
			xp.points = xpModel.points;
			
			LevelUpChange message = new LevelUpChange();
			message.xp = xp;
			message.coinsToAward = coinsToAward;
			message.diamondsToAward = diamondsToAward;
			
			_builder.setValuesInSaveChange(message);
		}
		
		/// <summary>
		/// Each debug grant follows the same pattern with its own change type, and the amount is
		/// passed through as given.
		/// </summary>
		public void beginDebugGiveCoinsChange(int amount)
		{
			beginChange();
			
			var change = new DebugGiveCoinsChange();
			change.amount = amount;
						
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginDebugGiveDiamondsChange(int amount)
		{
			beginChange();
			
			var change = new DebugGivePremiumCurrencyChange();
			change.amount = amount;
						
			_builder.setValuesInSaveChange(change);
		}

		public void beginDebugGiveXpChange(int amount)
		{
			beginChange();
			
			var change = new DebugGiveXpChange();
			change.amount = amount;
						
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginEnterBonusModeChange(string machine, string suite, BonusModeStateData bonusState)
		{
			beginChange();
			
			var change = new EnterBonusModeChange();
			change.machine_id = machine;
			change.suite_id = suite;
			// The bonus state is converted to its proto form by BonusStateHelper before it is
			// stored on the change.
			change.state = BonusStateHelper.toProto(bonusState);
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginExitBonusModeChange(string machine, string suite, string mode, bool commitAward, List<Award> awards, string modeSubtype)
		{
			beginChange();
			
			var change = new ExitBonusModeChange();
			change.machine_id = machine;
			change.suite_id = suite;
			change.mode_id = mode;
			change.commitAward = commitAward;		
			change.awards.AddRange(awards);
			change.mode_subtype = modeSubtype;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginPickerBonusPickChange(string machine, string suite, string mode, uint pickerLevel, uint pickerIndex, uint choice, bool advance, List<PickerAward> awards)
		{
			beginChange();
			
			var change = new PickerBonusPickChange();
			change.suite_id = suite;
			change.machine_id = machine;
			change.mode_id = mode;
			change.picker_level = pickerLevel;
			change.picker_index = pickerIndex;
			change.choice = choice;
			change.advance = advance;
			
			change.awards.AddRange(BonusStateHelper.generateProtoAwardsFromPickerAwards(awards, false));
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginPickerBonusRetryChange(string mode, uint level, bool retry, string retryCostType, double retryCostCount)
		{
			// The retry cost count goes through CurrencyVerifier first, and the resulting number
			// is sent as a string in the Award value.
			double _retryCount = CurrencyVerifier.ValidateCurrencyDelta(retryCostCount, 2, 2);

			beginChange();
			
			Award cost = new Award();
			cost.name = retryCostType;
			cost.value = _retryCount.ToString();
			
			var change = new PickerBonusRetryChange();
			// Clear runs on a newly created message, so cost ends up holding exactly the one
			// retry-cost Award.
			change.cost.Clear();
			change.cost.Add(cost);
			change.mode_id = mode;
			change.picker_level = level;
			change.retry_accepted = retry;
						
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginFreeSpinBonusSpinChange(string machine, string suite, string mode, List<Award> awards, uint retrigger)
		{
			beginChange();
			
			var change = new FreeSpinBonusChange();
			change.machine_id = machine;
			change.suite_id = suite;
			change.mode_id = mode;
			change.retrigger = retrigger;
			change.awards.AddRange(awards);
						
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginFreeSpinDiceRollChange(string machine, string suite, string mode, uint dieResult1, uint dieResult2,  uint diamondCost)
		{
			beginChange();

			var change = new FreeSpinDiceRollChange();
			change.suite_id = suite;
			change.machine_id = machine;
			change.mode_id = mode;
			change.die_result_1 = dieResult1;
			change.die_result_2 = dieResult2;
			change.diamond_cost = diamondCost;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginGambleChange(string mode, GambleResult result)
		{
			beginChange();

			var change = new GambleBonusChange();
			change.result = result;
			change.mode_id = mode;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginRideStatusChange(RideStatus rideStatus, bool rideComplete = false)
		{
			beginChange();

			var change = new RideStatusChange();
			change.ride_status = rideStatus;
			change.ride_complete = rideComplete;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginCollectBonusChange(string bonusType, string suiteId, ulong timestamp, List<Award> awards)
		{
			beginChange();

			var change = new CollectBonusChange();
			change.bonus_type = bonusType;
			change.suite_id = suiteId;
			change.timestamp = timestamp;
			change.award.AddRange(awards);
			_builder.setValuesInSaveChange(change);
		}
        /// <summary>
        /// Records the user's rating state
        /// </summary>
        /// <param name="hasLikedorDisliked">Did the user like or dislike the game</param>
		public void beginUserRatingChange(bool isRated, string appVersion, ulong timestamp, bool hasLikedorDisliked = false, bool liked = false)
		{
			beginChange();
			
			var change = new UserRatingChange();
			change.is_rated = isRated;
			change.app_version = appVersion;
			change.timestamp = timestamp;
			// is_liked is set only when the user actually liked or disliked; otherwise it keeps
			// the message's default value.
			if (hasLikedorDisliked)
			{
				change.is_liked = liked;
			}
             _builder.setValuesInSaveChange(change);
        }

         /// <summary>
         /// Called with no arguments, newly_seen gets no entries, but the change is still begun and
         /// set on the builder.
         /// </summary>
         public void beginFirstTimeSeenChange(params uint[] enumTypes)
		{
			beginChange();
			
			var change = new FirsttimeSeenChange();			
			change.newly_seen.AddRange(enumTypes);
			
			_builder.setValuesInSaveChange(change);
		}
        
		private bool hasBatchedChange()
		{
			return !(_builder == null);
		}

		/// <summary>
		/// Adds to the builder started by the last begin call; _builder is null before any begin
		/// call and after batchChange.
		/// </summary>
		public void applySpinAward(string key, double value)
		{
			_builder.spinAward(key, value);
		}
		
		/// <summary>
		/// Has the same requirement as applySpinAward, but the bet award takes a whole-number
		/// value.
		/// </summary>
		public void applyBetAward(string key, long value)
		{
			_builder.betAward(key, value);
		}		
		
		public void beginAgeCheckChange(uint age, ulong timestamp)
		{
			beginChange();
			var change = new AgeCheckChange();
			change.age = age;
			change.timestamp = timestamp;
			_builder.setValuesInSaveChange(change);	
		}
		
		public void beginPlayHavenRewardClaimChange(List<Award> awards, string playHavenReceipt = null)
		{
			beginChange();
			var change = new PlayhavenRewardClaimChange(); 
			// Awards are copied one by one into the message, and receipt stays null when no
			// receipt is passed.
			foreach(Award award in awards)
			{
				change.awards.Add(award);
			}
			change.receipt = playHavenReceipt;
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginAwardUserChange(AwardContextType contextType, List<Award> awards)
		{
			beginChange();
			var change = new AwardUserChange(); 
			change.award_context_type = contextType;
			foreach(Award award in awards)
			{
				change.awards.Add(award);
			}
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginCollectiblesChange(List<Award> chancePackDeltas = null, string collectionSlotId = null, List<Award> collectibleItemAwardDeltas = null, 
								  List<TelemetryData> telemetryDataList = null, List<Award> walletDeltas = null)
		{
			beginChange();
			var change = new CollectiblesChange();
			// Every argument is optional and null-checked, so only the lists and slot id actually
			// passed end up on the change.
			if (chancePackDeltas != null)
			{
				foreach (Award pack in chancePackDeltas)
				{
					change.chancePackDeltas.Add(pack);
				}
			}
			if (collectionSlotId != null)
			{
				change.collectedSlotId = collectionSlotId;
			}
			if (collectibleItemAwardDeltas != null)
			{
				foreach (Award item in collectibleItemAwardDeltas)
				{
					change.collectibleItemAwardDeltas.Add(item);
				}
			}
			if (telemetryDataList != null)
			{
				foreach (TelemetryData data in telemetryDataList)
				{
					change.telemetry.Add(data);
				}
			}
			if(walletDeltas != null)
			{
				foreach (Award award in walletDeltas)
				{
					change.walletDeltas.Add(award);
				}
			}
			
			_builder.setValuesInSaveChange(change);
		}

		public void beginDailyFreeSpinChange(string machine, string suite, uint numRemaining, ulong claimTimeEpoch, List<Award> awards, float bet)
		{
			beginChange();
			var change = new DailyFreeSpinChange();
			change.numRemainingDailyFreeSpins = numRemaining;
			change.dailyFreeSpinClaimTimeEpoch = claimTimeEpoch;
			foreach (Award award in awards)
			{
				change.dailyFreeSpinAwards.Add(award);
			}
			change.machine_id = machine;
			change.suite_id = suite;
			// The float bet is cast to uint first, which drops the fraction, so 250.7 becomes 250.
			// It is then widened to ulong.
			change.betAmount = (ulong)(uint)bet;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginBoosterDeployChange(bool shouldDeploy, string id=null)
		{
			beginChange();
			
			var change = new BoosterDeployChange();
			change.deploy = shouldDeploy;
			change.booster_id = id;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginClaimTournamentAward(FinishedTournamentModel model)
		{
			beginChange();
			
			var change = new TournamentWinAwardChange();
			// Only the tournament id is copied from the model into the finished-tournament entity.
			var finishedTourney = new calvetra.cascade.tournaments.entity.FinishedTournament();
			finishedTourney.id = model.id;
			change.finished_tournament = finishedTourney;
			
			_builder.setValuesInSaveChange(change);
		}

		public void beginQuestAward(QuestStatus questStatus, List<Award> awards)
		{
			beginChange();
			
			var change = new QuestAwardChange();
			change.questStatus = questStatus;
			foreach (Award award in awards)
			{
				change.award.Add(award);
			}
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginQuestUpdateState(QuestStatus questStatus)
		{
			beginChange();
			
			var change = new QuestStatusUpdateChange();
			change.questStatus = questStatus;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginJackpotAcknowledgementChange(string jackpotId, string boosterId, uint boosterCoinMultiplier, ulong totalWinAmt,
			                                          string winnerName, ulong currentBetAmount)
		{
			beginChange();
			
			var change = new JackpotAcknowledgementChange();
			change.jackpotId = jackpotId;
			change.boosterId = boosterId;
			change.boosterMultiplier = boosterCoinMultiplier;
			change.winAmount = totalWinAmt;			
			change.winnerFBName = winnerName;
		 	change.winBetAmount = currentBetAmount;
			
			_builder.setValuesInSaveChange(change);
		}
	
		public void beginLobbyViewInteractionChange(string viewId, ulong timestamp, string interactionType)
		{
			beginChange();
			
			var change = new LobbyViewInteractionChange();
			change.viewId = viewId;
			change.timestamp = timestamp;	
			change.interactionType = interactionType;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginLobbyViewRewardChange(List<Award> awards, string reason)
		{
			beginChange();
			
			var change = new LobbyViewRewardChange();
			// Clear leaves the message's awards holding only the caller's list.
			change.awards.Clear();
			foreach (Award award in awards)
			{
				change.awards.Add(award);
			}
			change.reason = reason;
			
			_builder.setValuesInSaveChange(change);
		}
		
		public void beginUnclaimedRewardChange(WalletCreditSource source, double rewardAmount, VideoAdEvents.VideoAdConfirmationPath path)
		{
			beginChange();
			var change = new ClaimCreditChange();
			change.source = source;
			// The transaction id is the fixed literal "client" for these claims.
			change.txn_id = "client";
			// The cast truncates toward zero, so 12.9 becomes 12. triggerPath stores the enum
			// member name produced by ToString.
			change.rewardAmount = (ulong)rewardAmount;
			change.triggerPath = path.ToString();
			_builder.setValuesInSaveChange(change);
		}

		public void batchChange()
		{
			if (_builder != null) 
			{
				// The timestamp is taken when the change is batched, not when its begin method
				// ran.
				_builder.timestamp = (ulong)ServerTime.Instance.GetServerEpochTime();

				// SaveService appends the change to its local batch and writes it to file. It
				// flushes once the batch holds more than minBatchSizeToSend changes, for example
				// on the ninth change with the default of 8.
				_saveService.batchChange(_builder.build());
			}

			// The builder is cleared even when nothing was built, so any later apply or batch call
			// needs a new begin call first.
			_builder = null;
		}
		
		public void flush()
		{
			// SaveService sends at once if no request is in flight; otherwise it sends after the
			// current request succeeds.
			_saveService.flushLocalChanges();
		}
		
		private void beginChange()
		{
			// Replaces any builder not yet batched, dropping its change.
			_builder = new SaveDeltaBuilder();
		}
	}
}
