/*
 * Clamps XP deltas and totals to the range 0 to MAX_XP and reports each kind of out-of-range or
 * unreadable value to analytics. The six static flags are only ever set to true, so each kind is
 * reported at most once per process, whatever errorId is passed. Both methods share one static
 * parameter list, holding "timestamp", that is sent with each event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class XPVerifier
    {
        public const ulong MAX_XP = 999999999999999;

        private static bool mbAnalyticsNegativeDeltaSent = false;
        private static bool mbAnalyticsPositiveDeltaSent = false;
        private static bool mbAnalyticsNaNDeltaSent = false;
        private static bool mbAnalyticsNegativeTotalSent = false;
        private static bool mbAnalyticsPositiveTotalSent = false;
        private static bool mbAnalyticsNaNTotalSent = false;

        /// <summary>
        /// This list is filled on the first validate call and reused afterwards; the Contains check
        /// keeps "timestamp" from being added twice.
        /// </summary>
        private static List<string> parameters = new List<string>();

        [Inject]
        public static AnalyticsService analyticsService { get; set; }
        
        /// <summary>
        /// errorId only goes into the analytics event names; the method returns num after the
        /// checks.
        /// </summary>
        public static ulong ValidateXPDelta(ulong num, int errorId)
        {
            if (!parameters.Contains("timestamp"))
            {
                parameters.Add("timestamp");
            }

            if (isNaN(num))
            {
                // Reports are skipped while analyticsService is null, but the value is still
                // corrected.
                if ((analyticsService != null) && !mbAnalyticsNaNDeltaSent)
                {
                    mbAnalyticsNaNDeltaSent = true;
                    // The first errorId seen names the event, for example 3 gives error_xp_nan_3;
                    // later calls with other ids send nothing.
                    analyticsService.submitEventWithAutoParameters("error_xp_nan_" + errorId, parameters);
                }
                num = 0;
            }

            if (num > MAX_XP)
            {
                if ((analyticsService != null) && !mbAnalyticsPositiveDeltaSent)
                {
                    mbAnalyticsPositiveDeltaSent = true;
                    analyticsService.submitEventWithAutoParameters("error_xp_too_positive_" + errorId, parameters);
                }
                // For example, 1000000000000000 is lowered to 999999999999999.
                num = MAX_XP;
            }

            if (num < 0)
            {
                if ((analyticsService != null) && !mbAnalyticsNegativeDeltaSent)
                {
                    mbAnalyticsNegativeDeltaSent = true;
                    analyticsService.submitEventWithAutoParameters("error_xp_too_negative_" + errorId, parameters);
                }
                num = 0;
            }

            return num;
        }


        public static ulong ValidateXPTotal(ulong num, ulong previous)
        {
            if (!parameters.Contains("timestamp"))
            {
                parameters.Add("timestamp");
            }

            if (isNaN(num))
            {
                if ((analyticsService != null) && !mbAnalyticsNaNTotalSent)
                {
                    mbAnalyticsNaNTotalSent = true;
                    analyticsService.submitEventWithAutoParameters("error_xp_total_nan", parameters);
                }
                // An unreadable total falls back to previous, or to 0 if previous is unreadable
                // too; the result is then checked against MAX_XP.
                if (isNaN(previous))
                {
                    num = 0;
                }
                else
                {
                    num = previous;
                }
            }

            if (num > MAX_XP)
            {
                if ((analyticsService != null) && !mbAnalyticsPositiveTotalSent)
                {
                    mbAnalyticsPositiveTotalSent = true;
                    analyticsService.submitEventWithAutoParameters("error_xp_total_too_positive", parameters);
                }
                num = MAX_XP;
            }

            if (num < 0)
            {
                if ((analyticsService != null) && !mbAnalyticsNegativeTotalSent)
                {
                    mbAnalyticsNegativeTotalSent = true;
                    analyticsService.submitEventWithAutoParameters("error_xp_total_too_negative", parameters);
                }
                num = 0;
            }

            return num;
        }



        /// <summary>
        /// Counts a value as unreadable when its decimal text does not parse back as a ulong.
        /// </summary>
        private static bool isNaN(ulong num)
        {
            ulong xpToVerfy = 0;
            bool parsedSuccessfully = ulong.TryParse(num.ToString(), out xpToVerfy);
            return !parsedSuccessfully;
        }
    }
}
