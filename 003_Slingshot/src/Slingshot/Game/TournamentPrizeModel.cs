/*
 * Holds one prize read from a server Prize message: the minRank to maxRank range it applies to and
 * its award.
 */
using calvetra.cascade.award;
using calvetra.cascade.tournaments.entity;

namespace Slingshot.Game
{
    public class TournamentPrizeModel : BaseModel
    {
        private uint _minRank;
        private uint _maxRank;
        private Award _award;

        public TournamentPrizeModel()
        {
        }

        public void readFromMessage(Prize prizeMessage)
        {
            _minRank = prizeMessage.minRank;
            _maxRank = prizeMessage.maxRank;

            // Copies only the award's name and value into a new Award; when the message has no
            // award, the previous one (null at first) is kept.
            if (prizeMessage.award != null)
            {
                _award = new Award();
                _award.name = prizeMessage.award.name;
                _award.value = prizeMessage.award.value;
            }
        }

        public uint minRank
        {
            get
            {
                return _minRank;
            }
        }

        public uint maxRank
        {
            get
            {
                return _maxRank;
            }
        }

        public Award award
        {
            get
            {
                return _award;
            }
        }
    }
}
