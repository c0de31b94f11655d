#define SBLOG_ERROR

using System;
using System.Collections.Generic;
using System.Linq;

using strange.extensions.signal.impl;
using Lanmefen.Logging;

using calvetra.cascade.proto;


namespace Slingshot.Game
{
	/// <summary>
	/// Evaluates one spin: reel stops, then window symbols with overlays, then wins and their
	/// awards for the current bet level, xp level and boosters.
	/// </summary>
	public class MachineModeEvaluator : IMachineModeEvaluator
	{
		private IMachineModeRules _rules;

		private int _betLevel;
		private uint _xpLevel;
		private Dictionary<string, uint> _betMultiplierAwardForCurrentPlayerXpLevel = new Dictionary<string,uint>();
		private uint _payLines;

		private MachineModeDescription _model;
		private MachineModeDescriptionModel _voModel;
		private Dictionary<string, MultiplierTableDescription> _betMultiplierAwardsLookupTables = new Dictionary<string, MultiplierTableDescription>();

		private BetterList<BetterList<uint>> _reelWeights;
		private Result _lastResult;
		private JackpotManager _jackpotManager;
		private FreeSpinStateLogic _freeSpinStateLogic;
		protected RideModel _rideModel;
		private uint _dfsGlobalBetMultiplier;
		private uint _boosterCoinMultiplier = 1;
		private uint _boosterXPMultiplier = 1;
		private Dictionary<string, WindowValue> _windowsPostOverlay;

		public MachineModeEvaluator(RideModel rideModel, JackpotManager jackpotManager)
		{
			_rideModel = rideModel;
			_jackpotManager = jackpotManager;
		}

		public uint dfsGlobalBetMultiplier
		{
			get { return _dfsGlobalBetMultiplier; }
			set
			{
				_dfsGlobalBetMultiplier = value;
			}
		}

		public IMachineModeRules rules
		{
			get{return _rules;}
			// Changing rules drops the last result, since it was computed under the old rules.
			set{_lastResult = null; _rules = value;}
		}

		public long bet
		{
			get
			{
				if (_dfsGlobalBetMultiplier > 0)
				{
					// In a DFS spin the bet becomes the DFS net multiplier rather than the
					// bet-level amount.
					return this.dfsNetMultiplier;
				}
				return MachineModeMathUtils.getBetAmountAtLevel(_model, _betLevel);
			}
		}

		public int betLevel
		{
			get { return _betLevel; }
			set { _betLevel = value; }
		}

		public MachineModeDescriptionModel voModel
		{
			get { return _voModel; }
		}

		public FreeSpinStateLogic freeSpinStateLogic
		{
			get { return _freeSpinStateLogic; }
			set { _freeSpinStateLogic = value; }
		}

		public MachineModeDescription model
		{ 
			get {return _model;}
			set
			{
				_model = value;
				// Note: This can go null
				_reelWeights = null;
				if (_model == null)
				{
					// Assumes a model was set before; clearing with _voModel already null would
					// throw.
					_voModel.clear();
					_voModel = null;
				}

				if (_model != null && _model.reels != null)
				{
					// Tables are keyed by award type and overwritten, so a later model replaces
					// earlier tables of the same type, but types absent from the new model stay.
					foreach(MultiplierTableDescription multiplierTable in _model.betMultiplierAwards)
					{
						if(_betMultiplierAwardsLookupTables.ContainsKey(multiplierTable.type))
						{
							_betMultiplierAwardsLookupTables[multiplierTable.type] = multiplierTable;
						}
						else
						{
							_betMultiplierAwardsLookupTables.Add(multiplierTable.type, multiplierTable);
						}
					}

					int reelCount = _model.reels.Count;
					_reelWeights = new BetterList<BetterList<uint>>();

					int stripCount;
					for (int i = 0; i < reelCount; ++i)
					{
						stripCount = _model.reels[i].strip == null ? 0 : _model.reels[i].strip.Count;
						BetterList<uint> wts = new BetterList<uint>();
						for (int j = 0; j < stripCount; ++j)
						{
							// One weight list per reel, parallel to its strip, used for weighted
							// random stops.
							wts.Add(_model.reels[i].strip[j].weight);
						}

						_reelWeights.Add(wts);
					}

					_payLines = 0;
					for(int i = 0; i < _model.patterns.Count; i++)
					{
						// Only pattern ids starting with "line" count as pay lines; an id shorter
						// than four characters would throw.
						if (_model.patterns[i].id.Substring(0,4) == "line")
							_payLines++;
					}

					_voModel = new MachineModeDescriptionModel(value);
				}
			}
		}

		public Result lastResult
		{
			get { return _lastResult; }
			set
			{
				_lastResult = value;
			}
		}

		public SymbolDescription findSymbol(string symbolId)
		{
			return _voModel.symbolSet[symbolId];
		}


		public PatternDescription findPattern(string patternId)
		{
			if (_voModel.patterns.ContainsKey(patternId))
			{
				return _voModel.patterns[patternId];
			}

			return null;
		}

		/* Find the winning combination for a given pattern */

		public WinningCombination findWinByPattern(string patternId)
		{
			if (_lastResult != null)
			{
				foreach (WinningCombination currentWin in _lastResult.wins)
				{
					if (currentWin.pattern.id.Equals(patternId))
					{
						return currentWin;
					}
				}
			}

			return null;
		}

		public ReelDescription findReelForWindowId(string windowId)
		{
			return _voModel.reels[windowId];
		}

		/// <summary>
		/// Runs positions, windows and wins in order; each step only runs if the one before
		/// succeeded, and nothing runs without rules, a positive bet and reels.
		/// </summary>
		public bool compute(bool disableRides = false)
		{
			bool success = false;

			if (_rules != null && bet > 0 && _model != null && _model.reels != null)
			{
				_lastResult = new Result();

				if (!shouldForceJackpot())
				{
					success = computeReelPositions(disableRides);
				}
				else
				{
					// A forced jackpot takes fixed positions from the jackpot manager instead of a
					// ride or random stops.
					_lastResult.reelPositions = _jackpotManager.getReelPositionsForJackpot();
					success = true;
				}

				// A zero-DFS ride overrides positions even after a forced jackpot.
				if(_freeSpinStateLogic != null && _freeSpinStateLogic.isZeroDFSRide)
				{
					_lastResult.reelPositions = _freeSpinStateLogic.getReelPositionsForZeroDFSRide();
					success = true;
				}

				if (success)
				{
					success = computeWindows();
					if (success)
					{
						success = computeWins();
					}
				}
			}

			// Checked outside the guard, so the state moves on even when computing failed.
			if (shouldForceJackpot())
			{
				_jackpotManager.setCurrentJackpotState(JackpotStates.FORCED_JACKPOT_COMBINATION);
			}

			return success;
		}
		
		/* WINDOWS */
		/* 
		 * This function loops through all REELS and their respective WINDOWS and tries to find the WINDOW START/END
		 * indexes.  It then computes the window value for each window and adds it to our windows dictionary.
		 */
		protected virtual bool computeReelPositions(bool disableRides = false)
		{
			int reelCount = _model.reels.Count;

			//we might need to recompute our reelPositions so blank them out first.
			_lastResult.reelPositions.Clear();

			// Takes the next ride spin, if any; the same stop comes up for every reel in the loop.
			Gaffe currentGaffe = _rideModel.nextSpin();

			for (int i = 0; i < reelCount; ++i)
			{
				// use the ride
				if (currentGaffe != null && currentGaffe.reelPositions != null && i < reelCount && !disableRides)
				{
					// A ride position is wrapped to the reel's strip length so a larger scripted
					// value still lands on the strip.
					_lastResult.reelPositions.Add ((uint)(currentGaffe.reelPositions[i]%_reelWeights[i].size));
				}
				// or random numbers
				else
				{
					_lastResult.reelPositions.Add(RandomNumberGeneratorUtil.getRandomIndexWithNumberWeight(_reelWeights[i]));
				}
			}
			
			return true;
		}

		/* Check to see if the given windowId needs to overlay it's value onto windows near it. */

		protected bool computeOverlayForWindow(string windowId, WindowValue windowValue)
		{
			bool result = true;

			//check for overlays
			if (_rules.triggerExpandingWild(windowId, windowValue))
			{
				int windowIndexForCurrentOverlay = -1;
				foreach (ReelDescription reel in _model.reels)
				{
					windowIndexForCurrentOverlay = reel.windowIds.IndexOf(windowId);
					if (windowIndexForCurrentOverlay != -1)
					{
						//compute the windows above and below that we want to alter and adjust accordingly
						int first = windowIndexForCurrentOverlay < windowValue.symbol.expandingUpRange ? 0 : (int)(windowIndexForCurrentOverlay - windowValue.symbol.expandingUpRange);
						int last = (int)(windowIndexForCurrentOverlay + windowValue.symbol.expandingDownRange);
						// Down range clamped to the last window of the reel.
						last = reel.windowIds.Count > last ? last : reel.windowIds.Count - 1;
						for (int i = first; i <= last; ++i)
						{
							if (i == windowIndexForCurrentOverlay)
								continue;

							string alteredWindowId = reel.windowIds[i];

							//Iterate through each subsequent ValueHolder and set the new value for the window.
							if (!_lastResult.windows[alteredWindowId].overlayApplied)
							{
								WindowValue newWindowValue = new WindowValue();
								newWindowValue.multiplier = windowValue.multiplier;
								newWindowValue.symbol = windowValue.symbol;
								newWindowValue.overlayApplied = true;

								_windowsPostOverlay[alteredWindowId] = newWindowValue;
							}
						}

						//no need to continue iterating through the other reels once we've found our current window.
						break;
					}
				}

				//catch for models that don't include their windows in _windows.
				if(windowIndexForCurrentOverlay == -1)
				{
					// A wild whose window is on no reel fails the whole evaluation.
					result = false;
				}
			}

			return result;
		}
		
		/* Compute the window value for a given Reel and its window position. */

		protected bool computeWindowValue(string windowId, uint position, ReelDescription reel, uint reelPosition, uint start, uint end)
		{
			WindowValue windowValue = new WindowValue();
			// position has already been wrapped into the strip by the caller.
			windowValue.symbol = findSymbol(reel.strip[(int)position].symbolId);
			if (windowValue.symbol == null)
			{
				return false;
			}

			//assign a multiplier with this wild's  multiplier weights.
			if (windowValue.symbol != null && windowValue.symbol.mysteryWildMultipliers != null
				&& windowValue.symbol.mysteryWildMultipliers.Count > 0)
			{
				// Pick a multiplier determined by the given weights.
				if (windowValue.symbol.mysteryWildWeights != null
					&& windowValue.symbol.mysteryWildMultipliers.Count == windowValue.symbol.mysteryWildWeights.Count)
				{	
					// Weighted pick only when there are as many weights as multipliers; otherwise
					// uniform.
					windowValue.multiplier = windowValue.symbol.mysteryWildMultipliers[
						(int)RandomNumberGeneratorUtil.getRandoIndexWithArrayWeight(windowValue.symbol.mysteryWildWeights)];
				}
				else
				{
					// assign a multiplier RANDOMLY
					windowValue.multiplier = windowValue.symbol.mysteryWildMultipliers[
						RandomNumberGeneratorUtil.getNextInt(windowValue.symbol.mysteryWildMultipliers.Count)];
				}
			}

			_lastResult.windows[windowId] = windowValue;

			return true;
		}
		
		/// <summary>
		/// Returns false and stops at the first window whose overlay failed; the windows still take
		/// the overlays done so far.
		/// </summary>
		protected bool finalizeWindows()
		{
			// Make a copy of the windows so that we don't have to lock up the dictionary to write to it
			// while calculating overlays.
			bool v = true;
			_windowsPostOverlay = new Dictionary<string, WindowValue>(_lastResult.windows);

			foreach (string windowId in _lastResult.windows.Keys)
			{
				v = computeOverlayForWindow(windowId, _lastResult.windows[windowId]);
                if (!v)
                    break;
			}

			// Set it back into the windows.
			_lastResult.windows = new Dictionary<string, WindowValue>(_windowsPostOverlay);

			return v;
		}

		protected bool computeWindows()
		{
			bool success = false;

			//our machineMode description's reel collection
			//Loop through each reel and find the indexes of the first and last windows
			uint reelCount = (uint)_model.reels.Count;
			for (int reelCollectionIndex = 0; reelCollectionIndex < reelCount; ++reelCollectionIndex)
			{
				ReelDescription reel = _model.reels[reelCollectionIndex];

				//our reelPosition index returned from the initial spin. Each reel will return a random index within their bounds.
				uint reelPosition = _lastResult.reelPositions[reelCollectionIndex];

				//total number of symbols in the reel's strip.
				uint stripLength = (uint)reel.strip.Count;

				//total number of symbols in the windows of the reel.
				uint windowsLength = (uint)reel.windowIds.Count;

				//computer our start and end indexes from our position, window height, and strip length.
				uint start = _rules.computeStartIndex(reelPosition, windowsLength, stripLength);
				uint end = _rules.computeEndIndex(reelPosition, windowsLength, stripLength, start);

				// For each window
				// Start at the start index and on through the length of the window.
				// compute the window using the strip and our window length
				// store the resulting windows value into our collection of windows.
				for (uint windowIndex = 0; windowIndex < windowsLength; ++windowIndex)
				{
					//our index within the strip for this window (with wrapping)
					uint position = (start + windowIndex) % stripLength;

					success = computeWindowValue(reel.windowIds[(int)windowIndex], position, reel, reelPosition, start, end);
					if (!success)
					{
						// Only leaves this reel's loop; a later reel that succeeds resets success,
						// so the result reflects the last reel.
						break;
					}
				}
			}

			if(success)
			{
				//finalize our window values and handle window overlays
				success = finalizeWindows();
			}
			return success;
		}

		/* MATCH */
		//returns the ids of the windows that were matched
		protected BetterList<string> matchLeftToRight(SymbolCombinationDescription combo, PatternDescription pattern)
		{
			bool rVal = true;
			int symbolCount = combo.symbols == null ? 0 : combo.symbols.Count;
			BetterList<string> foundWindows = new BetterList<string>();

			for (int i = 0; i < symbolCount && rVal; ++i)
			{
				rVal = _rules.matchSymbol(combo.symbols[i], _lastResult.windows[pattern.windowIds[i]]);

				foundWindows.Add(pattern.windowIds[i]);
			}

			return rVal ? foundWindows : null;
		}

		protected BetterList<string> matchRightToLeft(SymbolCombinationDescription combo, PatternDescription pattern)
		{
			bool rVal = true;
			int symbolCount = combo.symbols == null ? 0 : combo.symbols.Count;
			BetterList<string> foundWindows = new BetterList<string>();

			// The combo is aligned to the last windows of the pattern, checked from the last index down.
			int windowOffset = pattern.windowIds.Count - symbolCount;
			for (int i = symbolCount - 1; 0 <= i && rVal; --i)
			{
				rVal = _rules.matchSymbol(combo.symbols[i], _lastResult.windows[pattern.windowIds[windowOffset + i]]);

				foundWindows.Add(pattern.windowIds[windowOffset + i]);
			}

			return rVal ? foundWindows : null;
		}

		/// <summary>
		/// Each combo symbol must match a distinct window anywhere in the pattern, the first free
		/// one taken.
		/// </summary>
		protected BetterList<string> matchDontCare(SymbolCombinationDescription combo, PatternDescription pattern)
		{
			bool rVal = true;
			int symbolCount = combo.symbols == null ? 0 : combo.symbols.Count;
			int windowsCount = pattern.windowIds.Count;
			BetterList<string> foundWindows = new BetterList<string>();

			for (int i = 0; i < symbolCount && rVal; ++i)
			{
				rVal = false;
				for (int j = 0; j < windowsCount; ++j)
				{
					if (!foundWindows.Contains(pattern.windowIds[j]) && _rules.matchSymbol(combo.symbols[i], _lastResult.windows[pattern.windowIds[j]]))
					{
						foundWindows.Add(pattern.windowIds[j]);
						rVal = true;
						break;
					}
				}
			}

			return rVal ? foundWindows : null;
		}

		protected BetterList<string> match(SymbolCombinationDescription combo, PatternDescription pattern, int direction)
		{
			BetterList<string> foundWindows = new BetterList<string>();
			switch (direction)
			{
				case (int)EvaluationStrategy.Direction.LEFT_TO_RIGHT:
					foundWindows = matchLeftToRight(combo, pattern);
					break;
				case (int)EvaluationStrategy.Direction.RIGHT_TO_LEFT:
					foundWindows = matchRightToLeft(combo, pattern);
					break;
				case (int)EvaluationStrategy.Direction.DONT_CARE:
					foundWindows = matchDontCare(combo, pattern);
					break;
			}
			// An unknown direction returns null, the same as no match.
			return foundWindows;
		}

		/// <summary>
		/// DFS multiplier times the player's xp level. Multiplier 2 at level 10: 20.
		/// </summary>
		public uint dfsNetMultiplier
		{
			get { return _dfsGlobalBetMultiplier * _xpLevel; }
		}

		public uint dfsXpMultiplier
		{
			// Xp table value is a percentage: 150 with net 20 gives 30.
			get { return (this._betMultiplierAwardForCurrentPlayerXpLevel["xp"] * dfsNetMultiplier) / 100; }
		}

		public uint dfsCoinMultiplierCents
		{
			//this is not a per line bet. That is handled separately.
			get { return this._betMultiplierAwardForCurrentPlayerXpLevel["coins"] * dfsNetMultiplier; }
		}

		protected bool computeActualAwards(WinningCombination currentWin)
		{
			// Award per combo award: its delta times wild multipliers, the level table, then the
			// bet or DFS amount and the booster.
			int awardCount = (int)currentWin.symbolCombination.award.Count;
			BetDescription currentBet = _model.betMultipliers[_betLevel];
			long baseBet = currentBet.bet;
			currentWin.actualAward = new BetterList<ActualAward>();

			// COMPUTE EACH PAYOUT
			// For each set of awards in the combo
			// for every window in that set, calculat the multiplier
			// compute the payout of award, bet or any other constants * multiplier.
			for (int j = 0; j < awardCount; ++j)
			{
				currentWin.actualAward.Add(new ActualAward());
				currentWin.actualAward[j].awardId = currentWin.symbolCombination.award[j].awardId;
				long multiplierInCombination = 1;

				// Compute net multiplier involved in each win
				// Only wilds have a non 1 multiplier like 2x,10x etc; rest all return 1.
				// The multiplier is applied to the award payout of the combination and of the combination only.

				foreach (string currentWindowId in currentWin.windowIds)
				{
					WindowValue currentValueHolder = _lastResult.windows[currentWindowId];
					// Only wilds listing this award id in mysteryWildAwards multiply it; several
					// wilds multiply together, 2x and 3x give 6x.
					if (currentValueHolder.multiplier > 1 && currentValueHolder.symbol.mysteryWildAwards.IndexOf(currentWin.actualAward[j].awardId) != -1)
					{
						multiplierInCombination *= currentValueHolder.multiplier;
					}
				}
				currentWin.actualAward[j].multiplier = multiplierInCombination;

				// This is just a multiplier for each win of the same type.
				if (_model.betMultiplierAwards != null && _betMultiplierAwardsLookupTables.ContainsKey(currentWin.actualAward[j].awardId))
				{
					// Assumes xpLevel was set after the model, so a multiplier exists for this
					// award type.
					multiplierInCombination *= _betMultiplierAwardForCurrentPlayerXpLevel[currentWin.actualAward[j].awardId];

					if (currentWin.actualAward[j].awardId == "xp")
					{
						//only pass xp through the calculator when it's not free spin
						multiplierInCombination = (_dfsGlobalBetMultiplier > 0) ? this.dfsXpMultiplier : multiplierInCombination * (long)currentBet.baseXpFromSymbols;
						//It's a base xp multiplier because this is happening at the lowest level in MME. It's not the final awarded amount
						multiplierInCombination *= _boosterXPMultiplier;
					}
					else
					{
						//Even if it's not a free spin, this will be the standard bet amount (a per line bet) 
						//since the multiplier was changed when the evaluator was created.
						multiplierInCombination *= _dfsGlobalBetMultiplier > 0 ? (this.dfsCoinMultiplierCents / this.payLines) : baseBet;
						multiplierInCombination *= _boosterCoinMultiplier ;
					}
				}

				currentWin.actualAward[j].delta = (double)currentWin.symbolCombination.award[j].delta * (double)multiplierInCombination;
			}
			
			return true;
		}

		/// <summary>
		/// A jackpot win pays only coins from the prize pool; the booster is stored as the
		/// multiplier but not applied to the delta.
		/// </summary>
		protected bool computeJackpotAwards(WinningCombination currentWin)
		{
			currentWin.actualAward = new BetterList<ActualAward>();
			currentWin.actualAward.Add(new ActualAward());
			currentWin.actualAward[0].awardId = "coins";
			currentWin.actualAward[0].multiplier = _boosterCoinMultiplier;
			currentWin.actualAward[0].delta = getFinalJackpotValue();
			return true;
		}

		private double getFinalJackpotValue()
		{
			return _jackpotManager.FinalJackpotPrizePool;
		}

		/// <summary>
		/// Always succeeds; nothing is computed here.
		/// </summary>
		protected bool computeJackpotWin()
		{
			bool success = true;
			return success;
		}
		
		protected bool computeWins()
		{
			bool success = true;
			
			PatternDescription matchedPattern;
			BetterList<string> foundWindows = new BetterList<string>();
			WinningCombination existingWin = null;
			String jackpotId = null;
			List<String> symbolsInCascadeJackpotCombo = null;

			// Takes the symbols of the first combo whose id contains the jackpot name, for
			// spotting look-alike combos.
			foreach (SymbolCombinationDescription combo in _model.symbolCombos)
			{
				if (combo.id.Contains(JackpotManager.JACKPOT_COMBO_NAME))
				{
					symbolsInCascadeJackpotCombo = new List<String>(combo.symbols);
					break;
				}
			}

			foreach (SymbolCombinationDescription combo in _model.symbolCombos)
			{
				//if playing jackpot, we only want to check for the jackpot combo
				if (shouldForceJackpot() && !combo.id.Contains(JackpotManager.JACKPOT_COMBO_NAME))
				{
					continue;
				}

				//for each combo...
				foreach (EvaluationStrategy evaluation in combo.evaluation)
				{
					//for each pattern to evaluate using this evaluation strategy...
					foreach (string patternId in evaluation.patterns)
					{
						existingWin = findWinByPattern(patternId);

						//if we don't have a win for this pattern or this combo is a higher priority than that pattern. (higher numbers get evaluated first)
						//then we evaluate.	This is an optimization only it doesn't effectively alter the results.
						if (existingWin == null || existingWin.symbolCombination.priority < combo.priority)
						{
							matchedPattern = findPattern(patternId);

							if (matchedPattern == null)
							{
								Logger.LogError(LogGroups.Gameplay, "\r\r *** Pattern ID {0} can't be found in the list of pattens relative to symbol combo {1}." + "\r" + "\r" + "\r" + "THE MATH MODEL HAS A BUG, FIX IT.", patternId, combo.id);
								// Leaves only this evaluation's pattern loop; the remaining
								// evaluations and combos still run.
								break;
							}

							foundWindows = match(combo, matchedPattern, (int)evaluation.dir);
							if (foundWindows != null && foundWindows.size > 0)
							{
								//We have a winning combination for this pattern!

								if (shouldSuppressJackpot(combo.id) || symbolsInCascadeJackpotCombo != null && !combo.id.Contains(JackpotManager.JACKPOT_COMBO_NAME) && doesComboContainSameSymbolsAsJackpotCombo(symbolsInCascadeJackpotCombo, combo.symbols))
								{
									//recompute the reel positions
									return compute();
								}
								else if (existingWin == null) //This pattern is empty, create a new winning combination and add it to the existing wins.
								{
									existingWin = new WinningCombination();
									existingWin.symbolCombination = combo;
									existingWin.pattern = matchedPattern;
									existingWin.windowIds = foundWindows;
									
									//Compute the coin win amount.
									if (shouldForceJackpot())
									{
										if(existingWin.symbolCombination.id.Contains(JackpotManager.JACKPOT_COMBO_NAME))
										{
											success = computeJackpotAwards(existingWin);
											_lastResult.wins.Add(existingWin);
											// Once the jackpot win is recorded, the rest of this
											// evaluation's patterns are skipped.
											break;
										}
									}
									else
									{
										success = computeActualAwards(existingWin);
										_lastResult.wins.Add(existingWin);
									}
								}
								else //we already overrode this pattern with a higher priority combo, this is an UPDATE to an existing win
								{
									existingWin.symbolCombination = combo;
									existingWin.windowIds = foundWindows;
									
									//Compute the coin win amount.
									if(shouldForceJackpot())
									{
										success = computeJackpotAwards(existingWin);
									}
									else
									{
										success = computeActualAwards(existingWin);
									}

								}
								
								if (!success)
								{
									break;
								}
							}
						}
					}
				}
			}

			return success;
		}

		private bool doesComboContainSameSymbolsAsJackpotCombo(List<String> jackpotSymbols, List<String> comboSymbols)
		{
			if (jackpotSymbols.Count != comboSymbols.Count)
			{
				return false;
			}

			for (int i = 0; i < jackpotSymbols.Count; i++)
			{
				if (jackpotSymbols[i] != comboSymbols[i])
				{
					return false;
				}
			}

			return true;
		}

		private bool shouldSuppressJackpot(string comboId)
		{
			return _jackpotManager.CurrentJackpotState == JackpotStates.IGNORING_JACKPOT_COMBINATION
				&& comboId.Contains(JackpotManager.JACKPOT_COMBO_NAME);
		}

		private bool shouldForceJackpot()
		{
			return _jackpotManager.CurrentJackpotState == JackpotStates.FORCE_JACKPOT_COMBINATION;
		}
		
		/// <summary>
		/// Returns true if there was a coin award
		/// </summary>
		/// <returns></returns>
		public bool hadCoinAward()
		{
			int total = _lastResult.wins.size;

			if (total > 0)
			{
				uint winList = 0;
				int i;

				for (i = 0; i < total; i++)
				{
					winList = (uint)_lastResult.wins[i].actualAward.size;
					for (int j = 0; j < winList; j++)
					{
						ActualAward currentAward = _lastResult.wins[i].actualAward[j];
						if (currentAward.awardId == "coins")
						{
							return true; 
						}
					}
				}
			}

			return false;
		}

		public double getTotalAward(String awardId)
		{
			double result = 0;
			if (_lastResult == null)
			{
				return result;
			}

			foreach (WinningCombination win in _lastResult.wins)
			{
				result += getAward(win, awardId);
			}

			return result;
		}

		//get the total value for a particular reward from a win
		private double getAward(WinningCombination win, String awardId)
		{
			double v = 0;
			foreach (ActualAward currentAward in win.actualAward)
			{
				if (currentAward.awardId == awardId)
				{
					v += currentAward.delta;
				}
			}

			return v;
		}

		public uint xpLevel
		{
			get { return _xpLevel; }
			set
			{
				_xpLevel = value;

				/* The game has to be bet-multiplied for the current xp level.  This function loops through the bet multiplier xp levels and finds the biggest level
				 * the current players xp is equal to or over of.  So if the player has an xp level of 2 and each level between 1 and 5 will earn the player a high
				 * multiplier, then level 2 will be the current xp level.  Once the level is established this function updates the award multipliers. */

				// For each type; look at each multiplier levels
				// update the data model
				int j;
				// Picks, per award type, the last level at or below the xp level. Levels 1,5,10 at
				// xp 7 pick level 5; j stops at 0, so below the first level the first entry is
				// used.
				for (int i = 0; i < _betMultiplierAwardsLookupTables.Values.Count; i++)
				{
					// ToArray on each pass rebuilds the values array every iteration.
					MultiplierTableDescription betMultiplierAward = _betMultiplierAwardsLookupTables.Values.ToArray()[i];
					List<MultiplierDescription> betMuliplierLevels = betMultiplierAward.multipliers;
					for (j = betMuliplierLevels.Count - 1; j > 0; j--)
					{
						if (betMuliplierLevels[j].level <= xpLevel)
						{
							break;
						}
					}
					if (_betMultiplierAwardForCurrentPlayerXpLevel.ContainsKey(betMultiplierAward.type))
					{
						_betMultiplierAwardForCurrentPlayerXpLevel[betMultiplierAward.type] = betMuliplierLevels[j].multiplier;
					}
					else
					{
						_betMultiplierAwardForCurrentPlayerXpLevel.Add(betMultiplierAward.type, betMuliplierLevels[j].multiplier);
					}
				}
			}
		}

		public RideModel rides
		{
			get
			{
				return _rideModel;
			}
		}

		/// <summary>
		/// Returns 0 for an award type with no table.
		/// </summary>
		public uint getBetMultiplierForAward(String awardId)
		{
			if (_betMultiplierAwardForCurrentPlayerXpLevel.ContainsKey(awardId))
				return _betMultiplierAwardForCurrentPlayerXpLevel[awardId];
			return 0;
		}

		public uint payLines
		{
			get	{ return _payLines; }
		}

		public uint boosterCoinMultiplier
		{
			get { return _boosterCoinMultiplier; }
			set { _boosterCoinMultiplier = value; }
		}
		
		public uint boosterXPMultiplier
		{
			get { return _boosterXPMultiplier; }
			set { _boosterXPMultiplier = value; }
		}
		
		public void reset()
		{
			_lastResult = null;
		}
	}
}
