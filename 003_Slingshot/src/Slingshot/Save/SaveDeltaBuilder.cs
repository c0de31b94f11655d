/*
 * Builds a single save Change. A setValuesInSaveChange overload chooses the kind by setting the
 * type enum and the matching sub-change field. spinAward calls collect named amounts that build
 * copies into the spin change's award list, while betAward adds its award at once. Awards reach
 * the Change only when a spin change has already been set, so callers set the SpinChange before
 * betAward and build.
 */
using calvetra.cascade.save.change;
using calvetra.cascade.award;
using System.Collections.Generic;

namespace Slingshot.Save
{
	public class SaveDeltaBuilder
	{
		/// <summary>
		/// The single Change that build returns; every setter writes into this same object.
		/// </summary>
		private Change delta;
		/// <summary>
		/// Maps an award name to its amount as text; amounts wait here until build.
		/// </summary>
		Dictionary<string, string> spinAwards;
		
		public SaveDeltaBuilder ()
		{
			delta = new Change ();
			spinAwards = new Dictionary<string, string>();
		}
		
		public ulong timestamp
		{
			// Write-only; the value goes straight onto the Change.
			set {
				delta.timestamp = value;
			}
		}

		/// <summary>
		/// Adds and accumulates the Spin Award to Teh Awards Accumulator
		/// </summary>
		/// <returns>The builder.</returns>
		/// <param name="key">Key.</param>
		/// <param name="award_val">Award Value as an double.</param>
		public SaveDeltaBuilder spinAward(string key, double award_val)
		{
			// An existing key is summed: adding 2.5 and then 1.5 under one key stores "4". A
			// stored value that does not parse counts as 0, so after "abc" was stored, adding 3
			// gives "3".
			if(spinAwards.ContainsKey(key))
			{
				double existing_val = 0;
				double.TryParse(spinAwards[key], out existing_val);
				existing_val = existing_val + award_val;
				spinAwards[key] = existing_val.ToString();
			}
			else
				spinAwards.Add(key, award_val.ToString());

			return this;
		}

		/// <summary>
		/// For processing Awards. DO NOT USE FOR SPIN SAVES.
		/// Sets the Spin Award in the Award Accumulator, replacing any existing value.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="award_val">Award Value as an string.</param>
		public SaveDeltaBuilder spinAward(string key, string award_val)
		{
			// Unlike the double overload, this replaces the earlier amount rather than adding to
			// it.
			if(spinAwards.ContainsKey(key))
			{
				spinAwards[key] = award_val;
			}
			else
				spinAwards.Add(key, award_val);
			
			return this;
		}

		public Change build ()
		{
			// With no spin change, the collected awards stay in the dictionary and the Change is
			// returned without them.
			if (delta.spin_change != null)
			{
				Award award;
				foreach(KeyValuePair<string, string> sa in spinAwards)
				{
					award = new Award();
					award.name = sa.Key;
					award.value = sa.Value;
					delta.spin_change.awards.Add(award);
				}
			}
			return delta;
		}
		
		public void betAward(string key, long value)
		{
			// With no spin change the bet award is discarded. Otherwise the value is written as
			// decimal text, so 250 becomes "250".
			if(delta.spin_change != null)
			{
				calvetra.cascade.award.Award award = new calvetra.cascade.award.Award();
				award.name = key;
				award.value = value.ToString();
				
				delta.spin_change.awards.Add(award);
			}
		}
		
		public void setValuesInSaveChange (SpinChange saveChangeObj)
		{
			// The new SpinChange is replaced at once by the caller's object. Setting a spin change
			// is what lets build and betAward attach awards.
			delta.spin_change = new SpinChange ();
			delta.type = ChangeType.SPIN;
			delta.spin_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (SlotUnlockChange saveChangeObj)
		{
			// Each overload sets type to its own kind. Calling a second overload changes type but
			// leaves the field set by the first one assigned.
			delta.slot_unlock_change = new SlotUnlockChange ();
			delta.type = ChangeType.SLOT_UNLOCK;
			delta.slot_unlock_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (LevelUpChange saveChangeObj)
		{
			delta.level_up_change = new LevelUpChange ();
			delta.type = ChangeType.LEVEL_UP;
			delta.level_up_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (DebugGiveCoinsChange saveChangeObj)
		{
			// The debug overloads work the same way, each marking the Change with its own debug
			// type.
			delta.debug_give_coins_change = new DebugGiveCoinsChange ();
			delta.type = ChangeType.DEBUG_GIVE_COINS;
			delta.debug_give_coins_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (DebugGivePremiumCurrencyChange saveChangeObj)
		{
			delta.debug_give_premium_currency_change = new DebugGivePremiumCurrencyChange ();
			delta.type = ChangeType.DEBUG_GIVE_PREMIUM_CURRENCY;
			delta.debug_give_premium_currency_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (DebugGiveXpChange saveChangeObj)
		{
			delta.debug_give_xp_change = new DebugGiveXpChange ();
			delta.type = ChangeType.DEBUG_GIVE_XP;
			delta.debug_give_xp_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (PickerBonusRetryChange saveChangeObj)
		{
			// The field written is picker_conus_retry_change, paired with the type
			// PICKER_BONUS_RETRY.
			delta.picker_conus_retry_change = new PickerBonusRetryChange ();
			delta.type = ChangeType.PICKER_BONUS_RETRY;
			delta.picker_conus_retry_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (EnterBonusModeChange saveChangeObj)
		{
			delta.enter_bonus_mode_change = new EnterBonusModeChange ();
			delta.type = ChangeType.ENTER_BONUS_MODE;
			delta.enter_bonus_mode_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (PickerBonusPickChange saveChangeObj)
		{
			delta.picker_bonus_pick_change = new PickerBonusPickChange ();
			delta.type = ChangeType.PICKER_BONUS_PICK;
			delta.picker_bonus_pick_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (ExitBonusModeChange saveChangeObj)
		{
			delta.exit_bonus_mode_change = new ExitBonusModeChange ();
			delta.type = ChangeType.EXIT_BONUS_MODE;
			delta.exit_bonus_mode_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (RideStatusChange saveChangeObj)
		{
			delta.ride_status_change = new RideStatusChange ();
			delta.type = ChangeType.RIDE_STATUS;
			delta.ride_status_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (CollectBonusChange saveChangeObj)
		{
			delta.collect_bonus_change = new CollectBonusChange ();
			delta.type = ChangeType.COLLECT_BONUS;
			delta.collect_bonus_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (FreeSpinBonusChange saveChangeObj)
		{
			delta.free_spin_bonus_change = new FreeSpinBonusChange ();
			delta.type = ChangeType.FREE_SPIN_BONUS;
			delta.free_spin_bonus_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (GambleBonusChange saveChangeObj)
		{
			delta.gamble_bonus_change = new GambleBonusChange ();
			delta.type = ChangeType.GAMBLE_BONUS;
			delta.gamble_bonus_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (AgeCheckChange saveChangeObj)
		{
			delta.age_check_change = new AgeCheckChange ();
			delta.type = ChangeType.AGE_CHECK;
			delta.age_check_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (UserRatingChange saveChangeObj)
		{
			delta.user_rating_change = new UserRatingChange ();
			delta.type = ChangeType.USER_RATING;
			delta.user_rating_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (FirsttimeSeenChange saveChangeObj)
		{
			delta.firsttime_seen_change = new FirsttimeSeenChange ();
			delta.type = ChangeType.FIRSTTIME_SEEN;
			delta.firsttime_seen_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (AwardUserChange saveChangeObj)
		{
			// This kind does not use the spin award accumulator; build adds awards only to a spin
			// change.
			delta.award_user_change = new AwardUserChange ();
			delta.type = ChangeType.AWARD_USER;
			delta.award_user_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (SuiteUnlockChange saveChangeObj)
		{
			delta.suite_unlock_change = new SuiteUnlockChange ();
			delta.type = ChangeType.SUITE_UNLOCK;
			delta.suite_unlock_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (CollectiblesChange saveChangeObj)
		{
			delta.collectibles_change = new CollectiblesChange ();
			delta.type = ChangeType.COLLECTIBLES;
			delta.collectibles_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (FreeSpinDiceRollChange saveChangeObj)
		{
			delta.free_spin_dice_roll_change = new FreeSpinDiceRollChange ();
			// The enum member for this kind is FREE_SPIN_DICE_ROLL_CHANGE, which keeps a CHANGE
			// suffix that the other kinds lack.
			delta.type = ChangeType.FREE_SPIN_DICE_ROLL_CHANGE;
			delta.free_spin_dice_roll_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (TournamentWinAwardChange saveChangeObj)
		{
			delta.tournament_win_award_change = new TournamentWinAwardChange ();
			delta.type = ChangeType.TOURNAMENT_WIN_AWARD;
			delta.tournament_win_award_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (QuestAwardChange saveChangeObj)
		{
			delta.quest_award_change = new QuestAwardChange ();
			delta.type = ChangeType.QUEST_AWARD;
			delta.quest_award_change = saveChangeObj;
		}

		public void setValuesInSaveChange (QuestStatusUpdateChange saveChangeObj)
		{
			delta.quest_status_change = new QuestStatusUpdateChange ();
			// The field is quest_status_change, although the parameter type is
			// QuestStatusUpdateChange.
			delta.type = ChangeType.QUEST_STATUS;
			delta.quest_status_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange (PlayhavenRewardClaimChange saveChangeObj)
		{
			delta.playhaven_reward_claim_change = new PlayhavenRewardClaimChange ();
			delta.type = ChangeType.PLAYHAVEN_REWARD_CLAIM;
			delta.playhaven_reward_claim_change = saveChangeObj;
		}
		
		public void setValuesInSaveChange(DailyFreeSpinChange saveChangeObj)
		{
			delta.daily_free_spin_change = new DailyFreeSpinChange ();
			delta.type = ChangeType.DAILY_FREE_SPIN;
			delta.daily_free_spin_change = saveChangeObj;
		}		
		
		public void setValuesInSaveChange (BoosterDeployChange saveChangeObj)
		{
			delta.booster_deploy_change = new BoosterDeployChange ();
			delta.type = ChangeType.BOOSTER_DEPLOY;
			delta.booster_deploy_change = saveChangeObj;
		}		
		

		public void setValuesInSaveChange (JackpotAcknowledgementChange saveChangeObj)
		{
			delta.jackpot_acknowledgement_change = new JackpotAcknowledgementChange ();
			delta.type = ChangeType.JACKPOT_ACKNOWLEDGEMENT;
			delta.jackpot_acknowledgement_change = saveChangeObj;
		}	
		
		
		public void setValuesInSaveChange (LobbyViewInteractionChange saveChangeObj)
		{
			delta.lobby_view_interaction_change = new LobbyViewInteractionChange ();
			delta.type = ChangeType.LOBBY_VIEW_INTERACTION;
			delta.lobby_view_interaction_change = saveChangeObj;
		}	

		public void setValuesInSaveChange (LobbyViewRewardChange saveChangeObj)
		{
			delta.lobby_view_reward_change = new LobbyViewRewardChange ();
			delta.type = ChangeType.LOBBY_VIEW_REWARD;
			delta.lobby_view_reward_change = saveChangeObj;
		}

		public void setValuesInSaveChange (ClaimCreditChange saveChangeObj)
		{
			// A new change kind needs an overload like this one, setting both the type and its
			// matching field.
			delta.claim_credit_change = new ClaimCreditChange ();
			delta.type = ChangeType.CLAIM_CREDIT;
			delta.claim_credit_change = saveChangeObj;
		}				
	}
}
