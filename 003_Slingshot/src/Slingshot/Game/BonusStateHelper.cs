/*
 * Converts bonus-mode state between the in-memory BonusModeStateData model and BonusModeState
 * message objects, in both directions. toProto copies mode id, bet level and reel positions, then
 * picks the picker or free-spin writer from the data's mode. fromProto reads those fields back and
 * reuses the existing mode data object only when its mode matches the message. Award lists are
 * folded so each name appears once. An empty list can get a zero-valued placeholder award, which
 * the picker reader drops again.
 */
using calvetra.cascade.award;
using System;
using System.Collections.Generic;
using calvetra.cascade.bonus;

namespace Slingshot.Game
{
	public class BonusStateHelper
	{
		/// <summary>
		/// Placeholder award name: addHackAward inserts it only into an empty list, and
		/// pickerModeFromProto skips it, so it never reaches a PickerModeTypeData.
		/// </summary>
		private const string HACK_AWARD_NAME = "_dummyAward_";
		public BonusStateHelper() {}

		//-------- FREE SPIN METHODS ---------------
		public static void setupFreeSpinBonusState(uint numSpinsAwarded, BonusModeStateData bonusModeStateData, uint die1 = 0, uint die2 = 0)
		{
			// Replaces any existing mode data with fresh free-spin data that has an empty award
			// list and dice results defaulting to 0. generateFreeSpinProtoState treats 0 as no
			// result and leaves it unwritten.
			FreeSpinModeTypeData freeSpinData = new FreeSpinModeTypeData();
			freeSpinData.remainingSpins = numSpinsAwarded;
			freeSpinData.awards = new BetterList<ActualAward>();
			freeSpinData.die1Result = die1;
			freeSpinData.die2Result = die2;

			bonusModeStateData.data = freeSpinData;
		}

		// ------ PROTO METHODS ----------------


		public static BonusModeState toProto( BonusModeStateData modeState )
		{
			// modeState.data must be set, because its mode picks the branch below; reel positions
			// are copied one by one into a new positions container.
			BonusModeState proto = new BonusModeState();
			proto.mode_id = modeState.modeId;

			// Default all slot machine data
			SlotMachineState slotMachineState = new SlotMachineState();
			slotMachineState.bet_level = modeState.betLevel;
			slotMachineState.reel_positions = new calvetra.cascade.bonus.ReelPositions();
			BetterList<uint> reelPositions = modeState.reelPositions;
			for (int i = 0, count = reelPositions.size; i < count; ++i)
			{
				slotMachineState.reel_positions.positions.Add(reelPositions[i]);
			}

			// Any other mode falls through, leaving mode_type at its default and neither
			// picker_state nor free_spin_state set; the slot machine part is still attached.
			switch(modeState.data.mode)
			{
				case BonusMode.Mode.PICKER:
				{
					proto.mode_type = BonusModeType.PICKER;
					generatePickerProtoState(proto, modeState.data as PickerModeTypeData);
					break;
				}
				case BonusMode.Mode.FREE_SPIN:
				{
					proto.mode_type = BonusModeType.FREE_SPIN;
					generateFreeSpinProtoState(proto, modeState.data as FreeSpinModeTypeData);
					break;
				}
			}
			proto.slot_machine_state = slotMachineState;

			return proto;
		}

		/// <summary>
		/// Passes true for the placeholder flag, so a picker with no awards still sends one award
		/// entry with value "0".
		/// </summary>
		private static void generatePickerProtoState( BonusModeState bonusmodeState, PickerModeTypeData stateData)
		{
			PickerState state = new PickerState();
			state.picker_level = stateData.pickerLevel;
			List<Award> awards = generateProtoAwardsFromPickerAwards(stateData.awards, true);
			foreach (Award award in awards)
			{
				state.awards.Add(award);
			}
			bonusmodeState.picker_state = state;
		}

		/// <summary>
		/// Folds picker awards by name into one Award per name, holding a decimal string that has
		/// passed through CurrencyVerifier.ValidateCurrencyDelta. A first occurrence passes last
		/// argument 1, later merges pass 0.
		/// </summary>
		public static List<Award> generateProtoAwardsFromPickerAwards( List<PickerAward> pickerAwards, bool requiresHack = false)
		{
			List<Award> protoAwards = new List<Award>();

			int awardsCount = pickerAwards.Count;

			Dictionary<string, Award> awardFromTodaysStats = new Dictionary<string, Award>();
			for (var i = 0; i < awardsCount; i++)
			{
				Award protoAward;
				PickerAward pickerAward = pickerAwards[i];

				if (awardFromTodaysStats.ContainsKey(pickerAward.name))
				{
					protoAward = awardFromTodaysStats[pickerAward.name];

					// The running total is stored as a string, so each merge reparses it; e.g.
					// coins 5 then coins 3 hands 5 + 3 = 8 to the verifier.
					double validDeltaAward = CurrencyVerifier.ValidateCurrencyDelta(double.Parse(protoAward.value) + pickerAward.count, 2, 0);
					protoAward.value = validDeltaAward.ToString();
				}
				else
				{
					protoAward = new Award();
					protoAward.name = pickerAward.name;
					double validDeltaAward = CurrencyVerifier.ValidateCurrencyDelta(pickerAward.count, 2, 1);
					protoAward.value = validDeltaAward.ToString();
					awardFromTodaysStats[pickerAward.name] = protoAward;
				}
			}
			foreach( KeyValuePair<string, Award> pair in awardFromTodaysStats)
			{
				protoAwards.Add(pair.Value);
			}

			if (requiresHack)
			{
				addHackAward(protoAwards);
			}
			return protoAwards;
		}

		/// <summary>
		/// Sets modeId, betLevel and new picker data from the model; reel positions are left
		/// untouched. The award list is a new List, so adding to or removing from model.awards
		/// later does not change the state, though the PickerAward elements are shared.
		/// </summary>
		public static void pickerStateFromModel(PickerModel model, BonusModeStateData bonusModeStateData)
		{
			bonusModeStateData.modeId = model.modeId;
			bonusModeStateData.betLevel = model.betLevel;

			PickerModeTypeData pickerData = new PickerModeTypeData();
			pickerData.pickerLevel = model.pickerLevel;
			pickerData.awards = new List<PickerAward>( model.awards );
			bonusModeStateData.data = pickerData;
		}

		/// <summary>
		/// Only positive dice results are written, so 0 stays unset in the message;
		/// freeSpinModeFromProto turns unset back into 0.
		/// </summary>
		private static void generateFreeSpinProtoState( BonusModeState bonusmodeState, FreeSpinModeTypeData stateData)
		{
			FreeSpinState state = new FreeSpinState();
			state.spins_remaining = stateData.remainingSpins;

			if(stateData.die1Result > 0)
			{
				state.die1Result = stateData.die1Result;
			}

			if(stateData.die2Result > 0)
			{
				state.die2Result = stateData.die2Result;
			}

			bonusmodeState.free_spin_state = state;
		}

		/// <summary>
		/// Adds the placeholder with value "0" only when the list is empty; a non-empty list is
		/// left as is.
		/// </summary>
		private static void addHackAward(List<Award> protoAwards)
		{
			if (protoAwards.Count == 0)
			{
				Award award = new Award();
				award.name = HACK_AWARD_NAME;
				award.value = "0";
				protoAwards.Add(award);
			}
		}

		/// <summary>
		/// Rebuilds model.awards from scratch and drops the placeholder. long.TryParse leaves 0 on
		/// failure, so a value string such as "2.5" becomes 0.
		/// </summary>
		private static void pickerModeFromProto( PickerModeTypeData model, PickerState pickerState)
		{
			model.awards = new List<PickerAward>();
			List<Award> phoneAwards = new List<Award>(pickerState.awards);
			for (int i = 0, iCount = phoneAwards.Count; i < iCount; ++i)
			{
				Award aw = phoneAwards[i];
				if(string.Equals(aw.name, HACK_AWARD_NAME))
				{
					continue;
				}
				long value = 0;
				long.TryParse(aw.value, out value);
				model.awards.Add( new PickerAward(aw.name, value) );
			}
			model.pickerLevel = pickerState.picker_level;
		}

		/// <summary>
		/// Copies remaining spins and maps each unset die result to 0, the same meaning the writer
		/// side gives it.
		/// </summary>
		private static void freeSpinModeFromProto( FreeSpinModeTypeData model, FreeSpinState freeSpinState)
		{
			model.remainingSpins = freeSpinState.spins_remaining;
			if(freeSpinState.die1ResultSpecified)
			{
				model.die1Result = freeSpinState.die1Result;
			}
			else
			{
				model.die1Result = 0;
			}

			if(freeSpinState.die2ResultSpecified)
			{
				model.die2Result = freeSpinState.die2Result;
			}
			else
			{
				model.die2Result = 0;
			}
		}

		/// <summary>
		/// A null message leaves stateData unchanged; otherwise slot_machine_state and its reel
		/// positions must be present.
		/// </summary>
		public static void fromProto(BonusModeStateData stateData, BonusModeState protoState)
		{
			if (protoState == null)
			{
				return;
			}
			stateData.modeId = protoState.mode_id;
			// Positions are appended to whatever stateData.reelPositions already holds; nothing
			// here clears it first.
			foreach (uint val in protoState.slot_machine_state.reel_positions.positions)
			{
				stateData.reelPositions.Add(val);
			}
			stateData.betLevel = protoState.slot_machine_state.bet_level;

			BonusModeTypeData modeData = stateData.data;
			// Reuse needs existing data of the same mode: a stored PICKER model is updated in
			// place for a PICKER message but replaced by new free-spin data for a FREE_SPIN
			// message.
			bool modelRequiresCreation = modeData == null || stateData.data.mode != modeForType(protoState.mode_type);
			// Any other mode type matches no case and leaves stateData.data as it was.
			switch(protoState.mode_type)
			{
				case BonusModeType.PICKER:
					PickerModeTypeData pickerModel = modelRequiresCreation ? new PickerModeTypeData() : stateData.data as PickerModeTypeData;
					pickerModeFromProto( pickerModel, protoState.picker_state);
					stateData.data = pickerModel;
					break;
				case BonusModeType.FREE_SPIN:
					FreeSpinModeTypeData freeSpinModel = modelRequiresCreation ? new FreeSpinModeTypeData() : stateData.data as FreeSpinModeTypeData;
					freeSpinModeFromProto( freeSpinModel, protoState.free_spin_state);
					stateData.data = freeSpinModel;
					break;
			}
		}

		private static BonusMode.Mode modeForType(BonusModeType type)
		{
			switch(type)
			{
				case BonusModeType.PICKER:
					return BonusMode.Mode.PICKER;
				case BonusModeType.FREE_SPIN:
					return BonusMode.Mode.FREE_SPIN;
				default:
					return BonusMode.Mode.NULL;
			}
		}

		/// <summary>
		/// Same folding as the picker version, but keyed by awardId and summing raw deltas without
		/// currency validation. A stored value that fails double.TryParse counts as 0. For example,
		/// coins +100 then coins -40 gives one award "60".
		/// </summary>
		public static List<Award> generateProtoAwardsFromActualAwards( List<ActualAward> awards, bool requiresHack = false)
		{
			List<Award> protoAwards = new List<Award>();

			int awardsCount = awards.Count;

			// Here we are tracking the rewards updates for this spin and merging rewards with the same
			// name.  We do this because the checks on balance deltas require us to avoid making
			// negative negative balance changes (ie. spend more coins than we have).  If we merge
			// rewards in the spin where action for the same reward ID exists we can net out most
			// spends and gains saving us a lot of hassle and complexity.
			// The use of a dictionary preserves the order of rewards, so changes in the reels will be
			// apparent in the order of the changes in eg. coins over sucessive spins.

			Dictionary<string, Award> awardFromTodaysStats = new Dictionary<string, Award>();
			for (var i = 0; i < awardsCount; i++)
			{
				Award protoAward = null;
				ActualAward actualAward = awards[i];

				// if rewards already exists for that currency in this spins data add the delta to total
				if (awardFromTodaysStats.ContainsKey(actualAward.awardId))
				{
					double deltaValue = 0;
					protoAward = awardFromTodaysStats[actualAward.awardId];
					double.TryParse(protoAward.value, out deltaValue);
					protoAward.value = (deltaValue + actualAward.delta).ToString();
				}
				// If no rewards for this currency so far, create a proto reward for that currency
				else
				{
					protoAward = new Award();
					protoAward.name = actualAward.awardId;
					protoAward.value = actualAward.delta.ToString();
					awardFromTodaysStats[actualAward.awardId] = protoAward;
				}
			}
			foreach(KeyValuePair<string, Award> pair in awardFromTodaysStats)
			{
				protoAwards.Add(pair.Value);
			}

			if (requiresHack)
			{
				addHackAward(protoAwards);
			}
			return protoAwards;
		}

	}
}
