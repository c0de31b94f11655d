using System.Collections.Generic;
using strange.extensions.signal.impl;
using Lanmefen.Logging;
using System;

namespace Slingshot.Game
{
	/// <summary>
	/// Tracks one picker round: current level, per-level picks, matches and whammys, and awards
	/// collected across levels.
	/// </summary>
	public class PickerModel
	{
		private string _modeId;
		private string _modeType;
		private uint _betLevel = 0;
		private double _betMultiplier = 1.0;
		private uint _pickerLevel = 0;
		private uint _retryCost;
		private string _retryCostType = string.Empty;
		
		private BetterList<Picker> _pickers = new BetterList<Picker>();

		private PickerGenerator _generator;

		//ATW variables
		private int _matchesAllowed = -1;
		private uint _matchesRequired;
		private uint _whammysAllowed = 1;
		private int _picksAvailable = -1;
		private int _retriesAllowed = -1;

		private PickerAward _pickedAward;
		/// <summary>
		/// Keyed by type, name and count, so identical awards at different board positions count as
		/// the same match.
		/// </summary>
		private Dictionary<string, PickerResult> _picksThisLevel = new Dictionary<string, PickerResult>(); // Hashed result key (could use index to improve performance, but tradeoff is less readability)
		private List<PickerAward>                _awards         = new List<PickerAward>();                // Cumulative awards picked
		private BetterList<PickerAward>          _awardedThisLevel = new BetterList<PickerAward>(); 	   // Awards picked this level
		private int _picksMade = 0;
		private int _matchesMade = 0;
		private int _retriesUsed = 0;
		private int _whammysMade = 0;
		private int _totalWhammys = -1;
		private bool _matchWasMade = false;
		private bool _isPickerOver = false;

		public PickerModel() { }

		public uint betLevel { get { return _betLevel; } set { _betLevel = value; } }
		public double betMultiplier { get { return _betMultiplier; } set { _betMultiplier = value; } }
		public uint pickerLevel { get { return _pickerLevel; } set { _pickerLevel = value; } }
		
		public uint retryCost { get { return _retryCost; } set { _retryCost = value; } }
		public string retryCostType { get { return _retryCostType; } set { _retryCostType = value; } }
		
		public BetterList<Picker> pickers { get { return _pickers; } }
		public List<PickerAward> awards { get { return _awards; } }

		public PickerGenerator generator
		{
			get { return _generator; }
			set { _generator = value; }
		}

		public Picker pickerForLevel
		{
			get { return _pickers[(int)_pickerLevel]; }
		}

		public void addPicker(Picker picker)
		{
			if (_pickers == null)
			{
				_pickers = new BetterList<Picker>();
			}

			_pickers.Add(picker);
		}

		/**
		 * Pick a bonus item.
		 * @return the index picked.
		 */
		public int pick(int index)
		{
			// Record the pick.
			_picksMade++;
			_matchWasMade = false;
			PickerResult pickerResult = pickerForLevel.awards[index];
			PickerResult pickResult = updatePickCountForResult(pickerResult);

			// If the user is choosing the same type as is currently stored, increase the pick count.
			if (pickResult.count > _matchesRequired)
			{
				if (_matchesRequired > 0 && pickerResult.awardable)
				{
					_matchesMade++;
					_matchWasMade = true;
				}
		
				addPickerAward(pickerResult);
			}
		
			// Check if picking this award allows the user to advance to the next level.
			if (pickerResult.type == PickerResultType.ADVANCE)
			{
				advancePickerLevel();
			}

			// Check if MrMo is struck out, or the match count has been reached.
			_isPickerOver = exhaustedMatchesAllowed() || exhaustedPicksAllowed()
							|| isStruckOut(pickerResult)|| completedMultiLevelPicker()
							|| pickItemsExhausted();
			
			if (_isPickerOver)
			{
				pickerComplete.Dispatch(this);
			}
			return pickerResult.index;
		}

		private bool exhaustedMatchesAllowed()
		{
			return _matchesAllowed > 0 && _matchesMade >= _matchesAllowed;
		}

		//Check if there are enough items in the picker to make up for the whammys remaining
		private bool pickItemsExhausted()
		{
			// Ends the level when every non-whammy spot has been picked, e.g. 12 spots with 2
			// whammys end after 10 non-whammy picks.
			return (_picksMade - _whammysMade) >= (pickerForLevel.awards.Count - totalWhammys);
		}

		private void advancePickerLevel()
		{
			handleLevelAwards();
			
			resetLevel();
			_retriesUsed = 0;
			_pickerLevel++;
			
			pickerAdvance.Dispatch(this);
		}

		/// <summary>
		/// Moves this level's awards into the cumulative list; awards still pending at a retry are
		/// discarded by resetLevel.
		/// </summary>
		public void handleLevelAwards()
		{
			foreach (PickerAward award in _awardedThisLevel)
			{
				_awards.Add(award);
			}
			_awardedThisLevel.Clear();
		}

		private void resetLevel() {
			// -1 makes totalWhammys recount for the next level's board.
			_totalWhammys = -1;
			_picksMade = 0;
			_matchesMade = 0;
			_whammysMade = 0;
			_matchWasMade = false;
			_awardedThisLevel.Clear();
			_picksThisLevel = new Dictionary<string, PickerResult>();
		}

		private bool exhaustedPicksAllowed()
		{
			return _picksAvailable > 0 && _picksMade >= _picksAvailable;
		}

		/**
		 * Checks if the picker has no more levels.
		 * @return	true if the picker is done.
		 */
		private bool completedMultiLevelPicker()
		{
			return _pickerLevel >= _pickers.size;
		}

		/**
		 * Checks if at the current white rabbit pick the user has either run out of
		 * matches allowed to pick or possibly struck out.
		 * @return	true if the picker has exhausted its matches or struck out.
		 */
		private bool isStruckOut(PickerResult result)
		{
			// Counting happens here, so the whammy total only rises while the over check is
			// evaluated.
			if (result.type == PickerResultType.WHAMMY)
				_whammysMade++;

			return _whammysMade >= _whammysAllowed;
		}

		private PickerResult updatePickCountForResult(PickerResult result)
		{
			PickerResult pickResult = new PickerResult(0);

			if (!_picksThisLevel.ContainsKey(result.indexIndependentHash))
			{
				pickResult.count = 1;
				_picksThisLevel.Add(result.indexIndependentHash, pickResult);
			}
			else
			{
				_picksThisLevel[result.indexIndependentHash].count++;
				pickResult = _picksThisLevel[result.indexIndependentHash];
			}
			
			return pickResult;
		}

		/**
		 * Checks if the user has picked all levels.
		 * @return	true if the user has all picker levels.
		 */
		public bool completedAllLevels()
		{
			return _pickerLevel >= _pickers.size;
		}

		public PickerAward generateAwardFrom(PickerResult result)
		{
			if (!result.awardable)
				return null;

			var count = result.count;
			double multiplier = 1.0;

			if (result.applyMultiplier)
			{
				multiplier = _betMultiplier;
				// Scaling truncates toward zero, e.g. 15 coins at multiplier 2.5 give 37.
				count = (long)(count * multiplier);
			}

			return new PickerAward(result.name, count);
		}

		protected void addPickerAward(PickerResult result)
		{
			_pickedAward = generateAwardFrom(result);

			if (_pickedAward == null)
				return;

			double multiplier = 1.00;

			if (result.applyMultiplier)
			{
				multiplier = _betMultiplier;
			}

			if (result.awardable)
			{
				_awardedThisLevel.Add(_pickedAward);
				pickerAwarded.Dispatch(_pickedAward, multiplier);
			}
		}

		public string modeId
		{
			get {  return _modeId; }
			set {  _modeId = value; }
		}

		public string modeType
		{
			get {  return _modeType; }
			set {  _modeType = value; }
		}

		public bool canRetry()
		{
			// -1 means unlimited retries; zero allows none.
			return _retriesAllowed == -1 || _retriesUsed < _retriesAllowed;
		}

		public void useRetry()
		{
			if (!canRetry())
			{
				throw new Exception("Retries exhausted.");
			}

			_retriesUsed++;
			// Retry clears the level's picks and pending awards but keeps the level and cumulative
			// awards.
			resetLevel();
			_isPickerOver = false;
		}

		// Access to the pick fields if needed by an outside source.
		public uint matchesRequired { get { return _matchesRequired; } set { _matchesRequired = value; } }
		public uint whammysAllowed { get { return _whammysAllowed; } set { _whammysAllowed = value; } }
		public int picksAvailable { get { return _picksAvailable; } set { _picksAvailable = value; } }
		public int retriesAllowed { get { return _retriesAllowed; } set { _retriesAllowed = value; } }
		public int matchesAllowed { get { return _matchesAllowed; } set { _matchesAllowed = value; } }

		public int picksMade
		{
			get { return _picksMade; }
		}

		public int retriesUsed
		{
			get { return _retriesUsed; }
		}

		public PickerAward pickedAward
		{
			get { return _pickedAward; }
		}

		public BetterList<PickerAward> awardedThisLevel
		{
			get { return _awardedThisLevel; }
		}

		public int matchesMade
		{
			get { return _matchesMade; }
		}

		public int whammysMade
		{
			get { return _whammysMade; }
		}

		public bool isPickerOver
		{
			get { return _isPickerOver; }
		}

		public bool matchWasMade
		{
			get { return _matchWasMade; }
		}

		public int totalWhammys
		{
			get
			{
				// Counted lazily once per level from the current board.
				if(_totalWhammys == -1)
				{
					_totalWhammys = 0;
					var pickerResults = pickerForLevel.awards;
					foreach(var result in pickerResults)
					{
						if(result.type.Equals(PickerResultType.WHAMMY))
						{
							_totalWhammys++;
						}
					}
				}
				return _totalWhammys;
			}
		}

		// Published when the picker advances to its next level.
		public readonly Signal<PickerModel> pickerAdvance = new Signal<PickerModel>();

		// Published when a pick was made and that pick is worth an award.
		public readonly Signal<PickerAward, double> pickerAwarded = new Signal<PickerAward, double>();

		// Published when the picker is over.
		public readonly Signal<PickerModel> pickerComplete = new Signal<PickerModel>();
	}
}
