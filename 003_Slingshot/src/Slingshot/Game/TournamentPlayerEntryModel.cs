/*
 * Holds one leaderboard row read from a server PlayerEntry and defines its sort order: higher
 * score first, then for equal scores a rank of 0 goes last and otherwise the lower rank comes
 * first.
 */
using calvetra.cascade.tournaments.entity;
using System;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class TournamentPlayerEntryModel : BaseModel, IComparable<TournamentPlayerEntryModel>
    {
        private string _id;
        private ulong _score;
        private string _externalId;
        private uint _rank;

        /// <summary>
        /// All arguments are optional, so new TournamentPlayerEntryModel() gives an empty row with
        /// score 0 and rank 0.
        /// </summary>
        public TournamentPlayerEntryModel(string id = null, string externalId = null, ulong score = 0, uint rank = 0)
        {
            _id = id;
            _externalId = externalId;
            _score = score;
            _rank = rank;
        }

        public void readFromMessage(PlayerEntry playerEntryMessage)
        {
            _id = playerEntryMessage.id;
            _score = playerEntryMessage.score;
            _externalId = playerEntryMessage.externalId;
            _rank = playerEntryMessage.rank;
        }

        public string id
        {
            get
            {
                return _id;
            }
        }

        public ulong score
        {
            get
            {
                return _score;
            }
            set
            {
                _score = value;
            }
        }

        public string externalId
        {
            get
            {
                return _externalId;
            }
        }

        public uint rank
        {
            get
            {
                return _rank;
            }
            set
            {
                _rank = value;
            }
        }

        /// <summary>
        /// Scores 100 and 80 give -1 for the 100 entry. For equal scores of 50 with ranks 0 and 3,
        /// the rank 3 entry comes first. Equal score and equal rank return 0.
        /// </summary>
        public int CompareTo(TournamentPlayerEntryModel otherEntry)
        {
            if (_score > otherEntry._score) { return -1; }
            else if (_score < otherEntry._score) { return 1; }
            else if (_rank != otherEntry._rank && _rank == 0) { return 1; } // If rank not specified (0), they are last
            else if (_rank != otherEntry._rank && otherEntry._rank == 0) { return -1;  } // If rank not specified (0), they are last
            else if (_rank < otherEntry._rank) { return -1; }
            else if (_rank > otherEntry._rank) { return 1; }
            else { return 0; }
        }

    }
}
