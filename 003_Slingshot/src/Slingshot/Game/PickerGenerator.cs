/*
 * Builds a PickerModel from a PickerConfig. The config setter must run before any other method,
 * because every method reads the stored config. generatePickerModel copies the bet and retry
 * settings and any optional rule limits, then adds one Picker per level through getRandomPicker.
 * Each Picker is a randomly weighted row whose awards are classified as whammy, advance or stay,
 * then optionally shuffled.
 */
using System;
using calvetra.cascade.proto;
using calvetra.cascade.config.award;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class PickerGenerator
	{
		PickerConfig _config;
	
		public PickerGenerator()
		{
			
		}

		public PickerConfig config
		{
			set
			{
				_config = value;
			}
		}

		public PickerModel generatePickerModel(uint betLevel = 0)
		{
			var pickerModel = new PickerModel();
			pickerModel.betLevel = betLevel;
			// betLevel indexes the multiplier list directly, so bet level 2 uses the third entry.
			pickerModel.betMultiplier = _config.betMultipliers[(int)betLevel];
			pickerModel.retryCost = _config.retryCost.delta;
			pickerModel.retryCostType = _config.retryCost.costType;

			setATWExtendedProperties(pickerModel);

			pickerModel.generator = this;
			// Levels are built in config order, so picker i belongs to level i, the index
			// PickerModel.pickerForLevel reads.
			for (int i = 0; i < _config.pickerLevels.Count; i++)
			{
				pickerModel.addPicker(getRandomPicker((uint)i));
			}

			return pickerModel;
		}

		private void setATWExtendedProperties(PickerModel pickerModel)
		{
			// A limit is copied only when its Specified flag is set; otherwise the model keeps its
			// defaults, such as -1 picksAvailable and 1 whammysAllowed.
			if(_config.picksAvailableSpecified)
				pickerModel.picksAvailable = _config.picksAvailable;
			if(_config.matchesRequiredSpecified)
				pickerModel.matchesRequired = _config.matchesRequired;
			if(_config.matchesAllowedSpecified)
				pickerModel.matchesAllowed = _config.matchesAllowed;
			if(_config.whammysAllowedSpecified)
				pickerModel.whammysAllowed = _config.whammysAllowed;
			if(_config.retriesAllowedSpecified)
				pickerModel.retriesAllowed = _config.retriesAllowed;
		}

		public Picker getRandomPicker(uint level = 0, bool shuffle = true)
		{
			// Get the options for the level and create a baseline picker.
			PickerLevelDescription levelOptions = _config.pickerLevels[(int)level];
			uint pickerChoicesRequired = levelOptions.numChoices;
			BetterList<uint> pickArray = new BetterList<uint>();
			int numPickersAvailable = levelOptions.pickers.Count;

			if (numPickersAvailable <= 0)
			{
				Logger.LogError(LogGroups.Gameplay, "numPickersAvailable is less than equal to zero!");
				return null;
			}

			// Build an array of the weights for random selection.
			for (int i = 0; i < numPickersAvailable; i++)
			{
				PickerSelectionDescription pickerRow = levelOptions.pickers[i];
				// Every row must hold exactly numChoices awards, because the loop below reads that
				// many entries by index.
				if (pickerRow.awards.Count != pickerChoicesRequired)
				{
					Logger.LogError(LogGroups.Gameplay, "pickerRow.awards.length is not equal to pickerChoicesRequired!");
					return null;
				}

				pickArray.Add(pickerRow.weight);
			}

			// Determine the row of the picker.
			uint row = (uint)(numPickersAvailable == 1 ? 0 : RandomNumberGeneratorUtil.getRandomIndexWithUintWeight(pickArray));
			PickerSelectionDescription selectedRow = levelOptions.pickers[(int)row];
			Picker picker = new Picker(level, (int)row);

			// Using the row, build the picker result.
			for (int i = 0; i < pickerChoicesRequired; i++)
			{
				PickerResult pickerChoice = new PickerResult(i);
				AwardDescription awardDescriptor = selectedRow.awards[i];
				var awardId = awardDescriptor.awardId;

				pickerChoice.name = awardId;
				pickerChoice.count = awardDescriptor.delta;

				// The whammy test comes first, so an id listed as both whammy and advance becomes
				// a non-awardable WHAMMY.
				if (_config.whammyIds.FindIndex(x => x.Equals(awardId)) >= 0)
				{
					pickerChoice.type = PickerResultType.WHAMMY;
					pickerChoice.awardable = false;
					
				}
				else if (_config.autoAdvance || _config.advanceIds.FindIndex(x => x.Equals(awardId)) >= 0)
				{
					pickerChoice.type = PickerResultType.ADVANCE;
					pickerChoice.awardable = _config.autoAdvance;
				}
				else
				{
					pickerChoice.type = PickerResultType.STAY;
				}

				pickerChoice.applyMultiplier = _config.betMultiplierAwards.FindIndex(x => x.Equals(awardId)) >= 0;

				picker.awards.Add(pickerChoice);
			}
			// Set the player's fallback award.
			picker.fallbackAward = new PickerResult(0);
			if (selectedRow.fallbackAward != null)
			{
				var fallbackName = selectedRow.fallbackAward.awardId;
				var fallbackKey = picker.fallbackAward;
				fallbackKey.name = fallbackName;
				fallbackKey.count = selectedRow.fallbackAward.delta;
				fallbackKey.applyMultiplier = _config.betMultiplierAwards.FindIndex(x => x.Equals(fallbackName)) >= 0;
			}

			if (shuffle)
			{
				// Performs one random pair swap per award; when both indexes match, that step
				// changes nothing.
				Random rng = new Random();
				for (int i = 0; i < picker.awards.Count; i++)
				{
					int index0 = rng.Next(picker.awards.Count);
					int index1 = rng.Next(picker.awards.Count);
					PickerResult temp = picker.awards[index1];
					picker.awards[index1] = picker.awards[index0];
					picker.awards[index0] = temp;
				}
			}

			return picker;
		}
	}
}
