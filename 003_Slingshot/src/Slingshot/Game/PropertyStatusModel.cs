using System;

namespace Slingshot.Game
{
    /// <summary>
    /// Upgrade level and last harvest time for a single property, keyed by id.
    /// </summary>
    public class PropertyStatusModel
    {
        private string _id;
        private uint _upgradeLevel;
        private DateTime _harvestTimeStamp;

        public PropertyStatusModel ()
        {

        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>The identifier.</value>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the upgrade level.
        /// </summary>
        /// <value>The upgrade level.</value>
        public uint upgradeLevel
        {
            get { return _upgradeLevel; }
            set { _upgradeLevel = value; }
        }

        /// <summary>
        /// Gets or sets the harvest time stamp.
        /// </summary>
        /// <value>The Harvest Time Stamp.</value>
        public DateTime harvestTimeStamp
        {
            get { return _harvestTimeStamp; }
            set { _harvestTimeStamp = value; }
        }
    }
}
