/*
 * Holds an XP promotion limited to a list of slots, with a time window, countdown start and
 * multiplier, and performs no validation.
 */
namespace Slingshot.Game
{
    public class XpPromotionSlotsModel : BaseModel
    {
        private System.Collections.Generic.List<string> _promotionalSlots;
        private System.DateTime _startTime;
        private System.DateTime _endTime;
        private System.DateTime _countdownStartTime;
        private float _xpMultiplier;

        public XpPromotionSlotsModel()
        {
        }

        public System.Collections.Generic.List<string> PromotionalSlots
        {
            get { return _promotionalSlots; }
            // The setter stores a copy, so later edits to the caller's list do not reach the
            // model, while the getter hands out the stored list itself. A null value throws, and
            // the list stays null until it is first set.
            set { _promotionalSlots = new System.Collections.Generic.List<string>(value); }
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
