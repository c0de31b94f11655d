/*
 * Stores the player's level and XP points in EncryptedVariable fields and raises a signal with the
 * old and new values on each write. Point writes first pass through XPVerifier.ValidateXPTotal,
 * then are clamped to the XP cap when the level has reached the level cap. setMaxXP limits the new
 * cap, then reapplies the current points so the clamp and signal run against it.
 */
namespace Slingshot.Game 
{
    public class XPModel 
    {
        public global::strange.extensions.signal.impl.Signal<uint, uint> levelUpdated = new global::strange.extensions.signal.impl.Signal<uint, uint>();
        public global::strange.extensions.signal.impl.Signal<ulong, ulong> pointsUpdated = new global::strange.extensions.signal.impl.Signal<ulong, ulong>();

        private EncryptedVariable<uint> _level = new EncryptedVariable<uint>();
        private EncryptedVariable<ulong> _points = new EncryptedVariable<ulong>();
        ulong _maxXP = 999999999999999;
        uint _maxLevel = 1000;

        public XPModel() 
        {
            _level.Value = 1;
        }

        public uint level
        {
            get { return _level.Value; }
            set 
            {
                uint oldLevel = _level.Value;
                _level.Value = value;
                // Fires even when the level is unchanged.
                levelUpdated.Dispatch(oldLevel, value);
            }
        }

        public ulong points
        {
            get { return _points.Value; }
            set 
            {
                value = XPVerifier.ValidateXPTotal(value, _points.Value);

                ulong oldPoints = _points.Value;
                _points.Value = value;
                // The signal carries the validated value from before this clamp. With a cap of 100
                // at max level, if validation returns 150, the model stores 100 but reports 150.
                xpMaxedOut();
                pointsUpdated.Dispatch(oldPoints, value);
            }
        }
		
		public bool xpMaxedOut()
		{
			bool checkTotal = false;
			// Below the level cap, points above _maxXP are kept as they are.
			if (_points.Value >= _maxXP && _level.Value == _maxLevel)
			{
				_points.Value = _maxXP;
				checkTotal = true;
			}
			return checkTotal;
		}
		
		public bool levelMaxedOut()
		{
			bool checkTotal = false;
			if (_level.Value == _maxLevel)
			{
				checkTotal = true;
			}
			return checkTotal;
		}
        
		public void setMaxXP(ulong value)
        {
            if (value < 0)
            {
                return;
            }
            if (value > 999999999999999)
            {
                value = 999999999999999;
            }
            _maxXP = value;
			// Reassigning points reruns validation, the clamp and pointsUpdated with the current
			// value.
			points = _points.Value;
        }
		
		public uint maxLevel
		{
			set 
			{
				_maxLevel = value;
			}
		}
    }
}
