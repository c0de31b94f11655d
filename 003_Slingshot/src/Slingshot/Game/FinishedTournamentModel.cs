/*
 * Holds one finished tournament copied from a server FinishedTournament message: its id, name, end
 * time, the player's own entry, the award name and amount, and a claimed flag. After
 * readFromMessage only isClaimed can change, and CompareTo orders instances by end time with the
 * newest first, so a plain List.Sort puts the latest tournament at the front.
 */
using System;
using calvetra.cascade.tournaments.entity;

namespace Slingshot.Game
{
    public class FinishedTournamentModel : IComparable<FinishedTournamentModel>
    {
        private String _id;
        private String _name;
        private ulong _endTime;
        private TournamentPlayerEntryModel _playerEntry;
        private String _awardName;
        private ulong _awardAmount;
        private bool _isClaimed;

        public FinishedTournamentModel() {}

        /// <summary>
        /// Until this runs, the getters return null strings, zero numbers and a null playerEntry.
        /// </summary>
        public void readFromMessage(FinishedTournament finishedTournament)
        {
            _id = finishedTournament.id;
            _name = finishedTournament.name;
            _endTime = finishedTournament.endTime;
            _playerEntry = new TournamentPlayerEntryModel();
            _playerEntry.readFromMessage(finishedTournament.playerEntry);
            _awardName = finishedTournament.award.name;
            // The award value arrives as text; ulong.Parse throws on empty, non-numeric or
            // negative text, or on a value above ulong.MaxValue, and the read stops partway with
            // the later fields left unset.
            _awardAmount = ulong.Parse(finishedTournament.award.value);
            _isClaimed = finishedTournament.claimed;
        }

        public string id
        {
            get
            {
                return _id;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
        }

        public ulong endTime
        {
            get
            {
                return _endTime;
            }
        }

        public TournamentPlayerEntryModel playerEntry
        {
            get
            {
                return _playerEntry;
            }
        }

        public string awardName
        {
            get
            {
                return _awardName;
            }
        }

        public ulong awardAmount
        {
            get
            {
                return _awardAmount;
            }
        }

        public bool isClaimed
        {
            get
            {
                return _isClaimed;
            }
            // The setter lets PlayerTournamentHistoryModel refresh the claim state from a later
            // server history without rebuilding the model.
            set
            {
                _isClaimed = value;
            }
        }

        /// <summary>
        /// The order is descending: with end times 200 and 100, the 200 instance gets -1 and sorts
        /// first, and equal times give 0, which leaves their relative order to the sort.
        /// </summary>
        public int CompareTo(FinishedTournamentModel other)
        {
            // Sort finished tournaments by end date with the most recent being first
            if(endTime > other.endTime)
            {
                return -1;
            }

            if(endTime == other.endTime)
            {
                return 0;
            }

            return 1;
        }
    }
}
