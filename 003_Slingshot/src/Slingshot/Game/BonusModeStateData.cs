/*
 * Data holders for a bonus mode in progress: its id, reel positions, bet level, and a type object
 * that carries which BonusMode.Mode applies.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
    public class BonusModeStateData
    {
        #region Private Vars
        private string _modeId;
        private BetterList<uint> _reelPositions;
        private uint _betLevel;
        private BonusModeTypeData _data;
        #endregion

        /// <summary>
        /// The list starts empty rather than null, though the setter can still replace it with
        /// null.
        /// </summary>
        public BonusModeStateData()
        {
            _reelPositions = new BetterList<uint>();
        }
        #region Getters/Setters
        public string modeId 
        {
            get { return _modeId; }
            set { _modeId = value; }
        }

        public BetterList<uint> reelPositions
        {
            get { return _reelPositions; }
            set { _reelPositions = value; }
        }

        public uint betLevel
        {
            get { return _betLevel; }
            set { _betLevel = value; }
        }

        public BonusModeTypeData data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion
    }

    public class BonusModeTypeData
    {
        private BonusMode.Mode _mode;

        /// <summary>
        /// The mode is fixed at construction; the class exposes no setter for it.
        /// </summary>
        public BonusModeTypeData(BonusMode.Mode mode)
        {
            _mode = mode;
        }

        #region Getters/Setters
        public BonusMode.Mode mode
        {
            get { return _mode; }
        }
        #endregion
    }
}
