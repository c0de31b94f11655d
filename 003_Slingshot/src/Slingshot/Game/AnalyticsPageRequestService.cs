/*
 * Reports a page request analytics event at a fixed interval. The constructor sets a 30 second
 * interval, setTimeInterval converts seconds to milliseconds and restarts the timer, and each tick
 * submits PAGE_REQUEST with the server epoch time in seconds. Events go into the AnalyticsService
 * batch rather than out directly.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Slingshot.Core;
using Slingshot.Rest;
using UnityEngine;

namespace Slingshot.Game
{
    class AnalyticsPageRequestService
    {
        /// <summary>
        /// In seconds; setTimeInterval multiplies by 1000, so the default becomes 30000 ms.
        /// </summary>
        private const int REQUEST_TIME_INTERVAL = 30; //30 sec default

        private uint _lastRequestTime;
        private TimerPlus _timer;
        private uint _timeInterval;
        private AnalyticsService _analyticsService;

        public AnalyticsPageRequestService(AnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            setTimeInterval(REQUEST_TIME_INTERVAL);
        }

        ~AnalyticsPageRequestService()
        {
            if (_timer != null)
            {
                _timer.stop();
                _timer = null;
            }
        }

        /// <summary>
        /// Takes seconds; the uint product wraps in the default unchecked context once value
        /// exceeds 4294967, and the new interval replaces the running timer through resetTimer.
        /// </summary>
        public void setTimeInterval(uint value)
        {
            _timeInterval = value * 1000;
            resetTimer();
        }

        /// <summary>
        /// Reuses the existing timer as a repeating timer after stopping it; only the first call
        /// creates one through TimerPlus.startTimer.
        /// </summary>
        private void resetTimer()
        {
            if (_timer != null)
            {
                _timer.stop();
                _timer.setTimer(_timeInterval, TimerType.REPEATING, onTimerIntervalElapsed);
            }
            else
            {
                _timer = TimerPlus.startTimer(_timeInterval, onTimerIntervalElapsed);
            }
        }

        private void onTimerIntervalElapsed()
        {
            callPageRequestAnalyticEndpoint();
        }

        private void callPageRequestAnalyticEndpoint()
        {
            List<AnalyticsData> timestampData = new List<AnalyticsData>();
            // The server time is divided in long arithmetic, so the milliseconds
            // are already truncated; for example 1700000000999 ms gives 1700000000.
            int timestamp = (int)(Singleton<ServerTime>.Instance.GetServerEpochTime() / 1000);
            AnalyticsData timestampAnalyticsData = new AnalyticsData(timestamp.ToString(), AnalyticsParameter.TIMESTAMP);
            timestampData.Add(timestampAnalyticsData);
            _analyticsService.submitEvent(AnalyticsEvents.PAGE_REQUEST, timestampData);
        }
    }
}
