/*
 * Tracks one free spin round on top of a shared FreeSpinModeTypeData. Remaining spins, retriggers
 * and awards live in that shared state, while this class keeps its own totals of spins awarded,
 * coins earned and spins taken. onSpin is meant to run once per spin, onEarnedFreeSpins on each
 * retrigger and onEarnedCoins with each win. In DFS mode it also picks a spin number at which
 * isZeroDFSRide reports true while no coins have been earned, and getReelPositionsForZeroDFSRide
 * supplies the reel stops for that spin.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class FreeSpinStateLogic
	{
		private const string WIN_REGEX = "[0-9]_(s|w|S|W)[0-9][0-9][0-9a-zA-Z_]*";

		protected FreeSpinModeTypeData _freeSpinState;
		protected calvetra.cascade.proto.FreeSpinModeDescription _freeSpinConfig;
		private bool _hitMaxRetriggers;
		private uint _freeSpinsAwarded;
		private double _earnedCoins;
		private uint _spinNumber;
		private MachineModeModel _model;
		private bool _isDFSMode;
		private uint _injectedSpinNumber = uint.MaxValue;
		private bool _wasDFSRideInjected;

        public FreeSpinStateLogic(FreeSpinModeTypeData freeSpinState, MachineModeModel model, bool isDFSMode = false)
		{
            _isDFSMode = isDFSMode;
			_freeSpinState = freeSpinState;
			_freeSpinConfig = model.descriptionFreeSpin.freeSpin;
			_freeSpinsAwarded = freeSpinState.remainingSpins;
			_model = model;
			// The injected spin is drawn between the bounds awarded/2 and awarded-1; with 10 spins
			// awarded, the bounds passed are 5 and 9.
			_injectedSpinNumber = (uint)RandomNumberGeneratorUtil.getRandomIntInRange((int)_freeSpinsAwarded / 2, (int)_freeSpinsAwarded - 1);
			_spinNumber = 0;
        }

        public bool isZeroDFSRide
        {
            get
            {
                // onSpin has already incremented _spinNumber, so it counts spins taken; an
                // injected spin of 7 matches on the seventh onSpin call. Reading the property
                // while all four conditions hold also records the injection in
                // _wasDFSRideInjected.
                if (_isDFSMode && _earnedCoins == 0 && _freeSpinsAwarded != 0 && _spinNumber == _injectedSpinNumber)
                {
					_wasDFSRideInjected = true;
                    return true;
                }
                return false;
            }
        }

		public void onSpin()
		{
			// The retrigger cap is checked before the count drops, comparing the shared retrigger
			// count with the configured maximum.
			_hitMaxRetriggers = _freeSpinState.retriggersTriggered >= _freeSpinConfig.maxRetriggers;
			--_freeSpinState.remainingSpins;
			++_spinNumber;
		}

		public void onEarnedFreeSpins(uint spinsAwarded)
		{
			++_freeSpinState.retriggersTriggered;
			_freeSpinState.remainingSpins += spinsAwarded;
			_freeSpinsAwarded += spinsAwarded;
			// The injected spin is re-picked only while it is still ahead, and the bounds now run
			// up to the new total, so 10 awarded plus 5 gives bounds of 7 and 15.
			if (_injectedSpinNumber > _spinNumber)
				_injectedSpinNumber = (uint)RandomNumberGeneratorUtil.getRandomIntInRange((int)_freeSpinsAwarded / 2, (int)_freeSpinsAwarded);
		}

		public BetterList<uint> getReelPositionsForZeroDFSRide()
		{
			SlotCombinationHelper slotCombinationHelper = new SlotCombinationHelper(_model);
			BetterList<uint> reelPositionsListFSZeroSpin=new BetterList<uint>();
			reelPositionsListFSZeroSpin = slotCombinationHelper.getReelPositionsForSpecificCombination(WIN_REGEX, true);
			return reelPositionsListFSZeroSpin;
		}

		public void onEarnedCoins(double coinsEarned)
		{
			_earnedCoins += coinsEarned;
		}

		public void resetFreeSpinData()
		{
			_isDFSMode = false;
			// This is double.MaxValue rather than zero, so the earnedCoins == 0 test in
			// isZeroDFSRide can no longer pass after a reset.
			_earnedCoins = double.MaxValue;
			_freeSpinsAwarded = 0;
			_spinNumber = 0;
			_injectedSpinNumber = uint.MaxValue;
			_wasDFSRideInjected = false;
		}

		public uint remainingSpins
		{
			get { return _freeSpinState.remainingSpins; }
		}

		public uint die1Result
		{
			get { return _freeSpinState.die1Result; }
		}

		public uint die2Result
		{
			get { return _freeSpinState.die2Result; }
		}

		public uint retriggersRemaining
		{
			// This is an unsigned subtraction, meaningful only while retriggersTriggered is at
			// most maxRetriggers.
			get { return _freeSpinConfig.maxRetriggers - _freeSpinState.retriggersTriggered; }
		}

		public bool hitMaxRetriggers
		{
			get { return _hitMaxRetriggers; }
		}

		public void earnedAwards(System.Collections.Generic.List<ActualAward> awards)
		{
			foreach (ActualAward award in awards)
			{
				_freeSpinState.awards.Add(award);
			}
		}

		public BetterList<ActualAward> awards
		{
			get { return _freeSpinState.awards;}
		}

		public uint freeSpinsAwarded
		{
			get { return _freeSpinsAwarded; }
		}

		public double earnedCoins
		{
			get { return _earnedCoins;}
		}

		public bool wasDFSRideInjected
		{
			get { return _wasDFSRideInjected; }
		}

		public uint injectedSpinNumber
		{
			get { return _injectedSpinNumber; }
		}
    }
}
