/*
 * Holds the state for one machine mode and computes per-spin XP from it. Description, rules, bet
 * level, XP level, bet and rides are read from and written to the wrapped evaluator rather than
 * stored here. Normal and free-spin descriptions, reel configs and result actions are kept as
 * separate fields. XP per spin is the bet-level base value scaled by multipliers, and the three
 * settable multipliers are validated on every write. The award summary is a single instance that
 * is re-pointed at the evaluator's latest result whenever it is requested.
 */
using System;
using UnityEngine;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class MachineModeModel
	{
		/// <summary>
		/// The award summary is created once here, so getAwardSummary hands out the same object for
		/// the model's whole life.
		/// </summary>
		public MachineModeModel(IMachineModeEvaluator _evaluator)
		{
			this._evaluator = _evaluator;
			_awardSummary = new AwardSummary();
		}
		/// <summary>
		/// Fallback used when a multiplier setter rejects a value; it matches the multipliers'
		/// starting value of 1.
		/// </summary>
		public static float DEFAULT_SPIN_XP_MULTIPLIER = 1f;
		public static float SPIN_XP_MULTIPLIER_MAX_VALUE = 25f;
		
#region Properties
		/// <summary>
		/// This is whatever model the evaluator currently holds; it is not tied to
		/// descriptionNormal or descriptionFreeSpin, which are only stored here.
		/// </summary>
		public calvetra.cascade.proto.MachineModeDescription description
		{
			get
			{
				return _evaluator.model;
			}
			set
			{
				_evaluator.model = value;
			}
		}
		
		public calvetra.cascade.proto.MachineModeDescription descriptionNormal
		{
			get
			{
				return _regularModel;
			}
			set
			{
				_regularModel = value;
			}
		}
		
		public calvetra.cascade.proto.MachineModeDescription descriptionFreeSpin
		{
			get
			{
				return _freespinModel;
			}
			set
			{
				_freespinModel = value;
			}
		}
		
		
		
		public IMachineModeRules rules
		{
			get
			{
				return _evaluator.rules;
			}
			set
			{
				_evaluator.rules = value;
			}
		}
		
		public IMachineModeEvaluator evaluator
		{
			get
			{
				return _evaluator;
			}
		}
		
		public int betLevel
		{
			get{ return _evaluator.betLevel; }
			set{ _evaluator.betLevel = value; }
		}
		
		public uint xpLevel
		{
			get{ return _evaluator.xpLevel; }
			set{ _evaluator.xpLevel = value; }
		}
		
		public long bet
		{
			get{ return _evaluator.bet; }
		}
		
		public int xpFromSpin
		{
			get
			{
				
				// betLevel is used directly as an index into betMultipliers, with no range check
				// here.
				int subTotalXPFromSpin = (int)description.betMultipliers[betLevel].xpFromSpin;
				
				// During free spins only the booster multiplier applies, and the global, suite and
				// slot multipliers are skipped.
				if(isFreeSpinActive)
				{
					subTotalXPFromSpin = Mathf.RoundToInt( (float)(subTotalXPFromSpin * (long)_evaluator.boosterXPMultiplier) );
				}
				else
				{
					// For example, a base of 10 with global 1.5, suite 1, slot 2 and booster 1
					// gives 30.
					subTotalXPFromSpin = Mathf.RoundToInt( subTotalXPFromSpin
												* globalXpMultiplier
												* suiteXpMultiplier
												* slotXpMultiplier
						                        * (float)_evaluator.boosterXPMultiplier );
				}
				
				return subTotalXPFromSpin;
			}
		}
		
		public calvetra.cascade.proto.ReelConfigs reelConfigs
		{
			get
			{
				return _reelConfigs;
			}
			set
			{
				this._reelConfigs = value;
			}
		}
		
		public calvetra.cascade.proto.ReelConfigs reelConfigsFreeSpin
		{
			get
			{
				return _reelConfigsFreeSpin;
			}
			set
			{
				this._reelConfigsFreeSpin = value;
			}
		}
		
		public calvetra.cascade.proto.ResultActions resultActions
		{
			get
			{
				return _resultActions;
			}
			set
			{
				_resultActions = value;
			}
		}
		
		public calvetra.cascade.proto.ResultActions resultActionsFreeSpin
		{
			get
			{
				return _resultActionsFreeSpin;
			}
			set
			{
				_resultActionsFreeSpin = value;
			}
		}
		
		public RideModel rideModel
		{
			get
			{
				return this._evaluator.rides;
			}
		}
#endregion
		
		/// <summary>
		/// Reads the symbol XP base from the same bet-level entry that xpFromSpin uses.
		/// </summary>
		public uint getXPSymbolBetLevel()
		{
			uint xpFromSymbols = (uint)this.description.betMultipliers[this.betLevel].baseXpFromSymbols;
			return xpFromSymbols;
		}
		
		public AwardSummary getAwardSummary()
		{
			// The object casts force a reference comparison, so the result is replaced only when
			// the evaluator holds a different result object.
			if(_awardSummary != null && _evaluator != null && (object)_awardSummary.result != (object)_evaluator.lastResult)
			{
				_awardSummary.result = _evaluator.lastResult;
			}
			
			return _awardSummary;
		}
		
		public int sessionCurrencySummary
		{
			get { return _sessionCurrencySummary; }
			set { _sessionCurrencySummary = value; }
		}
		
		/// <summary>
		/// Chooses which multiplier chain xpFromSpin applies.
		/// </summary>
		public bool isFreeSpinActive = false;
			
		public float globalXpMultiplier
		{
			get
			{ 	return _globalXpMultiplier; }
			set
			{
				// The accepted range is above 0 up to 25 inclusive; values such as 0, -1 or 25.5
				// are logged and replaced by 1.
				if(value > 0f && value <= SPIN_XP_MULTIPLIER_MAX_VALUE)
				{
					_globalXpMultiplier = value;
				}
				else
				{
					spinXpMultiplierError(value, "Global");
					_globalXpMultiplier = DEFAULT_SPIN_XP_MULTIPLIER;
				}
			}
		}
		
		public float suiteXpMultiplier
		{
			get
			{ 	return _suiteXpMultiplier; }
			set
			{
				if(value > 0f && value <= SPIN_XP_MULTIPLIER_MAX_VALUE)
				{
					_suiteXpMultiplier = value;
				}
				else
				{
					spinXpMultiplierError(value, "Suite");
					_suiteXpMultiplier = DEFAULT_SPIN_XP_MULTIPLIER;
				}
			}
		}
	
		public float slotXpMultiplier
		{
			get
			{ 	return _slotXpMultiplier; }
			set
			{
				if(value > 0f && value <= SPIN_XP_MULTIPLIER_MAX_VALUE)
				{
					_slotXpMultiplier = value;
				}
				else
				{
					_slotXpMultiplier = DEFAULT_SPIN_XP_MULTIPLIER;
					spinXpMultiplierError(value, "Slot");
				}
			}
		}
		
		private void spinXpMultiplierError(float value, String location)
		{
			// Format slot {3} places the location name first, for example "Suite Spin XP
			// Multiplier 30 ...".
			Logger.LogError(LogGroups.Gameplay, String.Format("{3} Spin XP Multiplier {0} is either below 0 or above the max value of {1}. Using default value of {2}.", value, SPIN_XP_MULTIPLIER_MAX_VALUE, DEFAULT_SPIN_XP_MULTIPLIER, location ));
		}
		
		IMachineModeEvaluator _evaluator;
		
		float _globalXpMultiplier = 1f;
		float _suiteXpMultiplier 	= 1f;
		float _slotXpMultiplier = 1f;
		
		calvetra.cascade.proto.ReelConfigs 		_reelConfigs;
		calvetra.cascade.proto.ReelConfigs 		_reelConfigsFreeSpin;
		calvetra.cascade.proto.ResultActions		_resultActions;
		calvetra.cascade.proto.ResultActions		_resultActionsFreeSpin;
		
		AwardSummary _awardSummary;
		int _sessionCurrencySummary;
		
		calvetra.cascade.proto.MachineModeDescription		_regularModel;
		calvetra.cascade.proto.MachineModeDescription		_freespinModel;		//Model from freespin active
	}
}
