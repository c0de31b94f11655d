/*
 * Keeps a displayed jackpot prize pool that climbs toward the pool value reported by the server.
 * Callers set ActualPrizePoolValue and RateOfIncrement and call Update repeatedly. Each time at
 * least a second of wall-clock time has built up, the displayed value grows and UpdateLabel
 * dispatches it. When the manager reports the jackpot end acknowledged, the displayed value snaps
 * to the final prize pool instead.
 */
using strange.extensions.signal.impl;
using System;
using System.Linq;

namespace Slingshot.Game
{
    /// <summary>
    /// This class is used to maintain jackpot ticker based on data we receive from server
    /// </summary>
    public class JackpotTicker
    {
        public const string NAME = "JackpotTickerView";

        private ulong _actualPrizePoolValue;
        private ulong _currentPrizePoolValue;
        private uint _rateOfIncrement;
        private DateTime _previousTime;
        /// <summary>
        /// Milliseconds accumulated since the last tick; reset to 0 after each tick or snap.
        /// </summary>
        private Int64 _elapsedTime;
        private string _jackpotID;

        /// <summary>
        /// Carries each new displayed value to listeners such as the intro popup's label.
        /// </summary>
        public Signal<ulong> UpdateLabel;

        JackpotManager _jackpotManager;

        public JackpotTicker(JackpotManager jackpotMgr)
        {
            _previousTime = DateTime.UtcNow;
            UpdateLabel = new Signal<ulong>();
            _jackpotManager = jackpotMgr;
            // Starts at 0, so the first tick closes the whole gap to the actual value at once.
            _currentPrizePoolValue = 0;
        }

        public void Update()
        {
            DateTime currentTime = DateTime.UtcNow;
            // Fractional milliseconds are dropped on each call.
            _elapsedTime += (Int64)((currentTime - _previousTime).TotalMilliseconds);

            // When the displayed value is ahead, the unsigned subtraction wraps and the cast gives
            // a negative number, so the plain rate is used.
            Int64 difference = (Int64)(_actualPrizePoolValue - _currentPrizePoolValue);
            ulong jackpotIncrementValue = _rateOfIncrement;

            // If the displayed value lags behind the actual value by more than the
            // rate of increment, add the whole difference plus the rate of increment
            //
            if (difference > 0)
            {
                // With actual 5000, current 1000 and rate 10, the difference of 4000 exceeds the
                // rate, so the next tick adds 4010 and shows 5010. With current 995, the
                // difference of 5 does not exceed the rate, so the tick adds 10.
                jackpotIncrementValue = ((ulong)difference > _rateOfIncrement) ? (ulong)difference + _rateOfIncrement : _rateOfIncrement;
            }
			
			// Once the jackpot end has been acknowledged, show the final prize pool
			// instead of ticking further
			//
			if (_jackpotManager.jackpotEndAckSentToServer && _jackpotManager.FinalJackpotPrizePool >= _actualPrizePoolValue)
            {
                // The snap happens once, because clearing jackpotEndAckSentToServer stops this
                // branch until the manager sets the flag again.
                _elapsedTime = 0;
                if (_currentPrizePoolValue != _jackpotManager.FinalJackpotPrizePool)
                {
                    _jackpotManager.jackpotEndAckSentToServer = false;
                    _currentPrizePoolValue = _jackpotManager.FinalJackpotPrizePool;
                    UpdateLabel.Dispatch(_currentPrizePoolValue);
                }
            }
			else if (_elapsedTime >= 1000)
            {
                // Adds at most one increment per call, so a call arriving after two seconds still
                // adds it only once.
                _currentPrizePoolValue = _currentPrizePoolValue + jackpotIncrementValue;
                _elapsedTime = 0;
                UpdateLabel.Dispatch(_currentPrizePoolValue);
            }

            // Moving the reference time forward on every call lets elapsed time build up across
            // calls that are less than a second apart.
            _previousTime = currentTime;
        }

        public ulong ActualPrizePoolValue
        {
            get
            {
                return _actualPrizePoolValue;
            }

            set
            {
                _actualPrizePoolValue = value;
            }
        }

        public ulong CurrentPrizePoolValue
        {
            get
            {
                return _currentPrizePoolValue;
            }

            set
            {
                _currentPrizePoolValue = value;
            }
        }

        public uint RateOfIncrement
        {
            get
            {
                return _rateOfIncrement;
            }

            set
            {
                _rateOfIncrement = value;
            }
        }

        public string jackpotID
        {
            get
            {
                return _jackpotID;
            }

            set
            {
                _jackpotID = value;
            }
        }
    }
}
