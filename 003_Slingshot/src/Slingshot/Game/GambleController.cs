/*
 * Settles gamble picks round by round against the selected bucket's round table. The round index
 * lives here and advances once for each pick that is evaluated. The model receives each pick and
 * the balance update, and hasNextRound tells callers when the table is used up.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.command.impl;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class GambleController
    {
        private GambleModel _gambleModel;
        private int _currentRound;

        public GambleController(GambleModel gambleModel)
        {
            _gambleModel = gambleModel;
        }

        public bool evaluateResult(GambleType type)
        {
            // The win test is result < threshold for the round; e.g. with a pick2 threshold of 50,
            // a result of 37 wins and a result of 50 loses.
            uint result = (uint)RandomNumberGeneratorUtil.getNextInt(100);
            // The rounds are copied into a list on each call so they can be indexed; the model's
            // collection is not changed.
            List<RoundConfig> rounds = new List<RoundConfig>(_gambleModel.selectedBucket.rounds);

            if (_currentRound < rounds.Count)
            {
                // The pick is recorded before the round advances; past the last round nothing is
                // recorded and the balance is left alone.
                _gambleModel.addPick(type, result);

                RoundConfig round = rounds[_currentRound];
                _currentRound++;

                // A type other than PICK_2 or PICK_4 keeps the threshold at 0, and no uint is
                // below 0, so that pick always loses.
                uint pickRange = 0;
                if (type == GambleType.PICK_2)
                {
                    pickRange = round.pick2;
                }
                if (type == GambleType.PICK_4)
                {
                    pickRange = round.pick4;
                }

                bool isWinner = result < pickRange;
                _gambleModel.updateCurrentBalance(isWinner, type);

                return isWinner;
            }
            else
            {
                Logger.LogError(LogGroups.Gameplay, "Trying to play too many rounds");
                return false;
            }
        }

        public bool hasNextRound()
        {
            List<RoundConfig> rounds = new List<RoundConfig>(_gambleModel.selectedBucket.rounds);

            return _currentRound < rounds.Count;
        }

        /// <summary>
        /// The setter lets callers reset or move the round index, which hasNextRound and
        /// evaluateResult read directly.
        /// </summary>
        public int currentRound
        {
            get { return _currentRound; }
            set { _currentRound = value; }
        }
    }
}
