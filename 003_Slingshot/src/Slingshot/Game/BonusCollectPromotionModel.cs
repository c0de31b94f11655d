/*
 * Plain holder for a promotion's start, end and countdown-start times plus a harvest duration.
 * Everything is set and read through properties, with no validation and no ordering check between
 * the times, and unlike the BaseModel subclasses it has no initialized state.
 */
using System;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class BonusCollectPromotionModel
    {
        private DateTime _startTime;
        private DateTime _endTime;
        private DateTime _countdownStartTime;
        private UInt32 _harvestDuration;
        
        public BonusCollectPromotionModel()
        {
        }

        public DateTime StartTime 
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime 
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public DateTime CountdownStartTime 
        {
            get { return _countdownStartTime; }
            set { _countdownStartTime = value; }
        }

        public UInt32 HarvestDuration
        {
            get { return _harvestDuration; }
            set { _harvestDuration = value; }
        }
    }
}
