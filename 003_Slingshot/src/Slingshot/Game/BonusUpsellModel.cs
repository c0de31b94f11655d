/*
 * Holds one bonus upsell offer: the retry cost, its currency type, the picker level and the mode.
 * ShowBonusUpsellCommand fills it, and the mediator reads it for display and for the save delta.
 */
namespace Slingshot.Game
{
    public class BonusUpsellModel
    {
        private double _retryCost;
        public double retryCost
        {
            get { return _retryCost; }
            set { _retryCost = value; }
        }

        private string _retryCostType;
        public string retryCostType
        {
            get { return _retryCostType; }
            set { _retryCostType = value; }
        }

        private uint _pickerLevel;
        public uint pickerLevel
        {
            get { return _pickerLevel; }
            set { _pickerLevel = value; }
        }

		private string _mode;
		public string mode
        {
            get { return _mode; }
			set { _mode = value;}
		}

    }
}
