/*
 * Holds one XP promotion: start, end and countdown start times and an XP multiplier, with no
 * checks on their order or range. Until set, the times are default DateTime values and the
 * multiplier is 0.
 */
namespace Slingshot.Game
{
    public class XpPromotionModel : BaseModel
    {
        private System.DateTime _startTime;
        private System.DateTime _endTime;
        private System.DateTime _countdownStartTime;
        private float _xpMultiplier;

        public XpPromotionModel()
        {
        }

        public System.DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public System.DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public System.DateTime CountdownStartTime
        {
            get { return _countdownStartTime; }
            set { _countdownStartTime = value; }
        }

        public float XpMultiplier
        {
            get { return _xpMultiplier; }
            set { _xpMultiplier = value; }
        }
    }
}
