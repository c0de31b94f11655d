/*
 * Turns a PromotionsConfig message into lists of limited-suite, XP, slot-specific XP and
 * bonus-collect promotion models. Each specified Unix time is converted with ServerTime, and
 * unspecified ones stay at their defaults. readFromMessage keeps the raw config, appends to the
 * lists without clearing them, and marks the model initialized at the end. Callers then read the
 * lists, and getXPSlotsPromotions picks a slot's running XP promotion by comparing the server
 * clock with each schedule.
 */
using System;
using System.Collections.Generic;
using Slingshot.Rest;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class PromotionsModel : BaseModel
    {
        private PromotionsConfig _config;
        /// <summary>
        /// Each entry targets either a single slot or a whole suite; PlayerStatsModel uses SlotId
        /// when it is set and falls back to SuiteId.
        /// </summary>
        private List<LimitedSuiteModel> _limitedSuites;
        private List<XpPromotionModel> _xpPromotions;
        private List<XpPromotionSlotsModel> _xpSlotsPromotions;
        private List<BonusCollectPromotionModel> _bonusCollectPromotions;

        public PromotionsModel() : base()
        {
            _limitedSuites = new List<LimitedSuiteModel>();
            _xpPromotions = new List<XpPromotionModel>();
            _xpSlotsPromotions = new List<XpPromotionSlotsModel>();
            _bonusCollectPromotions = new List<BonusCollectPromotionModel>();
        }

        public PromotionsConfig config 
        {
            get { return _config; }
        }

        /// <summary>
        /// Calling this more than once adds the new promotions after the existing ones, so a list
        /// can hold repeats.
        /// </summary>
        public void readFromMessage(PromotionsConfig promotions)
        {
            _config = promotions;
            // Read Limited Suites
            foreach(LimitedSlotConfig lsc in promotions.limitedSlotConfigs)
            {
                LimitedSuiteModel limitedSuite = new LimitedSuiteModel();
                // Each field is copied only when the message marks it specified; otherwise it
                // keeps the model's default.
                if(lsc.slotIdSpecified)
                {
                    limitedSuite.SlotId = lsc.slotId;
                }

                if(lsc.suiteIdSpecified)
                {
                    limitedSuite.SuiteId = lsc.suiteId;
                }

                if(lsc.startTimeSpecified)
                {
                    limitedSuite.StartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)lsc.startTime);
                }

                if(lsc.endTimeSpecified)
                {
                    limitedSuite.EndTime = ServerTime.Instance.UnixTimeStampToDateTime((long)lsc.endTime);
                }

                if(lsc.countdownStartTimeSpecified)
                {
                    limitedSuite.CountDownStartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)lsc.countdownStartTime);
                }

                _limitedSuites.Add(limitedSuite);
            }

            // Read XP Promotion Configs
            foreach(XpPromotionConfig xp in promotions.xpPromotionConfigs)
            {
                XpPromotionModel xpPromotionModel = new XpPromotionModel();
                // read the values of the CP schedule
                if (xp.schedule != null)
                {
                    if (xp.schedule.startTimeSpecified)
                    {
                        xpPromotionModel.StartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xp.schedule.startTime);
                    }
                    if (xp.schedule.endTimeSpecified)
                    {
                        xpPromotionModel.EndTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xp.schedule.endTime);
                    }
                    if (xp.schedule.countdownStartTimeSpecified)
                    {
                        xpPromotionModel.CountdownStartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xp.schedule.countdownStartTime);
                    }
                }

                // The multiplier is narrowed to float.
                xpPromotionModel.XpMultiplier = (float)xp.xpMultiplier;

                _xpPromotions.Add(xpPromotionModel);
            }

                // Read XP Promotion Config Slots
            foreach(XpPromotionSlotsConfig xps in promotions.xpPromotionSlotsConfigs)
            {
                XpPromotionSlotsModel xpSlotsPromotionModel = new XpPromotionSlotsModel();
                // read the values of the CP schedule
                if (xps.schedule != null)
                {
                    if (xps.schedule.startTimeSpecified)
                    {
                        xpSlotsPromotionModel.StartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xps.schedule.startTime);
                    }
                    if (xps.schedule.endTimeSpecified)
                    {
                        xpSlotsPromotionModel.EndTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xps.schedule.endTime);
                    }
                    if (xps.schedule.countdownStartTimeSpecified)
                    {
                        xpSlotsPromotionModel.CountdownStartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)xps.schedule.countdownStartTime);
                    }
                }

                // PromotionalSlots is assigned only for a non-empty list, so an empty one keeps
                // the model's default.
                if(xps.promotionalSlots.Count > 0)
                {
                    xpSlotsPromotionModel.PromotionalSlots = xps.promotionalSlots;
                }

                xpSlotsPromotionModel.XpMultiplier = (float)xps.xpMultiplier;
                _xpSlotsPromotions.Add(xpSlotsPromotionModel);
            }

            // Read Bonus Collection Promotion Configs
            foreach(BonusCollectPromotionConfig bc in promotions.bonusCollectPromotionConfigs)
            {
                BonusCollectPromotionModel bonusCPModel = new BonusCollectPromotionModel();
                // read the values of the BC schedule
                if (bc.schedule != null)
                {
                    if (bc.schedule.startTimeSpecified)
                    {
                        bonusCPModel.StartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)bc.schedule.startTime);
                    }
                    if (bc.schedule.endTimeSpecified)
                    {
                        bonusCPModel.EndTime = ServerTime.Instance.UnixTimeStampToDateTime((long)bc.schedule.endTime);
                    }
                    if (bc.schedule.countdownStartTimeSpecified)
                    {
                        bonusCPModel.CountdownStartTime = ServerTime.Instance.UnixTimeStampToDateTime((long)bc.schedule.countdownStartTime);
                    }
                }

                // Harvest duration is copied as received, without time conversion.
                bonusCPModel.HarvestDuration = bc.harvestDuration;
                _bonusCollectPromotions.Add(bonusCPModel);
            }

            // Marked initialized only after all four lists are filled.
            this.setInitialized();

        }

        public bool LimitedSuitesPresent()
        {
            return _limitedSuites.Count>0;
        }

        public bool XpPromotionsPresent()
        {
            return _xpPromotions.Count>0;
        }

        /// <summary>
        /// Returns the first slot promotion, in message order, that lists slotName and whose window
        /// contains the server time. Start is inclusive and end exclusive, so at the exact end time
        /// the promotion no longer applies. Returns null when none match.
        /// </summary>
        public XpPromotionSlotsModel getXPSlotsPromotions(string slotName)
        {
            foreach(XpPromotionSlotsModel xpSlotsPromotion in _xpSlotsPromotions)
            {
                if (!xpSlotsPromotion.PromotionalSlots.Contains(slotName))
                {
                    continue;
                }

                long epochCurrentTime = ServerTime.Instance.getTime();
                // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds for the
                // comparison with getTime.
                long epochPromotionStartTime = xpSlotsPromotion.StartTime.Ticks / 10000;
                long epochPromotionEndTime = xpSlotsPromotion.EndTime.Ticks / 10000;
                // if now is between start and end
                if (epochPromotionStartTime <= epochCurrentTime && epochCurrentTime < epochPromotionEndTime)
                {
                    return xpSlotsPromotion;
                }
            }

            return null;
        }

        public bool BonusCollectPromotionsPresent()
        {
            return _bonusCollectPromotions.Count>0;
        }

        public List<LimitedSuiteModel> LimitedSuites
        {
            get { return _limitedSuites; }
        }

        public List<XpPromotionModel> XpPromotions
        {
            get { return _xpPromotions; }
        }

        public List<BonusCollectPromotionModel> BonusCollectPromotions
        {
            get { return _bonusCollectPromotions; }
        }
    }
}
