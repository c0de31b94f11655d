/*
 * Holds a player's coin and diamond balances plus a booster inventory keyed by id. Each currency
 * setter sends the new total through CurrencyVerifier, then dispatches the old and the stored
 * totals on coinsUpdated or diamondsUpdated. Booster edits are accepted only for ids that the
 * injected BoostersModel can resolve. That model must therefore have read its config before any
 * set, credit or debit runs.
 */
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using Slingshot.Core.Utils;

namespace Slingshot.Game
{
    public class BasePlayerModel : BaseModel
    {
        public Signal<double, double> coinsUpdated;
        public Signal<ulong, ulong> diamondsUpdated;
        
        /// <summary>
        /// Balances live in EncryptedVariable wrappers and are read and written only through Value.
        /// </summary>
        private EncryptedVariable<double> _coins = new EncryptedVariable<double>();
        private EncryptedVariable<ulong> _diamonds = new EncryptedVariable<ulong>();
        private Dictionary<string, uint> _boosters = new Dictionary<string, uint>();
        
		public BasePlayerModel()
		{
		    coinsUpdated = new Signal<double, double>();
            diamondsUpdated = new Signal<ulong, ulong>();
		}

        [Inject]
        public BoostersModel _boostersModel { get; set; }

        public double coins
        {
            get { return _coins.Value; }
            set
            {
                // The stored and dispatched total is whatever ValidateCoinsTotal returns for the
                // requested and current totals, which is not necessarily the value assigned.
                value = CurrencyVerifier.ValidateCoinsTotal(value, _coins.Value, (int)GameMechEventArgs.CaptureMethod.Payout);
                double oldCoins = _coins.Value;
                _coins.Value = value;
                coinsUpdated.Dispatch(oldCoins, value);
            }
        }

        public ulong diamonds
        {
            get { return _diamonds.Value; }
            set
            {
                // Diamonds follow the same flow as coins, using the diamond validator and its own
                // capture-method code.
                value = CurrencyVerifier.ValidateDiamondsTotal(value, _diamonds.Value, (int)GameMechEventArgs.CaptureMethod.DiamondPayout);
                ulong lastValue = _diamonds.Value;
                _diamonds.Value = value;
                diamondsUpdated.Dispatch(lastValue, value);
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers can change counts without going through the
        /// known-id checks below.
        /// </summary>
        public Dictionary<string, uint> boosters
        {
            get { return _boosters; }
        }

        public void setBoosterCount(string id, uint count)
        {
            if (!knownBooster(id))
            {
                return;
            }

            // A zero count is ignored rather than stored, so any existing entry for the id keeps
            // its old count.
            if (count == 0)
            {
                return;
            }

            if (_boosters.ContainsKey(id))
            {
                _boosters[id] = count;
            }
            else
            {
                _boosters.Add(id, count);
            }
        }

        public void debitBoosters(string id, uint numToDebit)
        {
            if (!knownBooster(id) || !_boosters.ContainsKey(id))
            {
                return;
            }

            // The subtraction is clamped to the current count so the uint cannot wrap. With 3 held
            // and 5 debited, 3 is subtracted and the emptied entry is removed below.
            if (_boosters[id] > 0)
            {
                _boosters[id] -= Math.Min(_boosters[id], numToDebit);
            }

            if (_boosters[id] == 0)
            {
                _boosters.Remove(id);
            }
        }

        public void creditBoosters(string id, uint numToCredit)
        {
            if (!knownBooster(id))
            {
                return;
            }

            if (_boosters.ContainsKey(id))
            {
                _boosters[id] += numToCredit;
            }
            else
            {
                _boosters.Add(id, numToCredit);
            }
        }

        /// <summary>
        /// Does not check the id against BoostersModel; any id without an entry gives 0.
        /// </summary>
        public uint getBoosterCount(string id)
        {
            if (_boosters.ContainsKey(id))
            {
                return _boosters[id];
            }

            return 0;
        }

        public bool hasUnusedBoosters
        {
            get { return _boosters.Keys.Count > 0; }
        }

        private bool knownBooster(string id)
        {
            return _boostersModel.getBoosterById(id) != null;
        }
	}
}
