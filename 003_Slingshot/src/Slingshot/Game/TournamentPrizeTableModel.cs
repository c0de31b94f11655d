/*
 * Holds a tournament's prize table read from a server PrizeTable message: the cumulative prize
 * total and the list of prizes, each built by TournamentPrizeModel.
 */
using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;

namespace Slingshot.Game
{
    public class TournamentPrizeTableModel : BaseModel
    {
        private ulong _cumulativePrizeTotal;
        private List<TournamentPrizeModel> _prizes;

        public TournamentPrizeTableModel()
        {
            _prizes = new List<TournamentPrizeModel>();
        }

        public void readFromMessage(PrizeTable prizeTableMessage)
        {
            // The total is always overwritten. The prize list is replaced only when the message
            // has at least one prize and otherwise keeps the previous list; message order is kept.
            _cumulativePrizeTotal = prizeTableMessage.cumulativePrizeTotal;

            if (prizeTableMessage.prizes.Count > 0)
            {
                _prizes.Clear();
                TournamentPrizeModel prize;

                foreach (var prizeMessage in prizeTableMessage.prizes)
                {
                    prize = new TournamentPrizeModel();
                    prize.readFromMessage(prizeMessage);
                    _prizes.Add(prize);
                }
            }
        }

        public ulong cumulativePrizeTotal
        {
            get
            {
                return _cumulativePrizeTotal;
            }
        }

        /// <summary>
        /// The live list, shared with callers.
        /// </summary>
        public List<TournamentPrizeModel> prizes
        {
            get
            {
                return _prizes;
            }
        }

    }
}
