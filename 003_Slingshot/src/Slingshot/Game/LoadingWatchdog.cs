/*
 * Watches startup loading. While active it collects log lines, and if the timer fires before
 * setLoadSuccess it sends a SEVERE report with the player's ids and the collected trace through
 * ErrorReportingService. setLoadSuccess switches it off for good, since nothing in the class sets
 * _active back to true.
 */
using System;
using System.Text;
using UnityEngine;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class LoadingWatchdog
    {
        #region Inject
        [Inject]
        public ErrorReportingService _errorReportingService { get; set; }
        [Inject]
        public ErrorHandlingService _errorHandlingService { get; set; }
        [Inject]
        public SynergyIdentity _synergyIdentity { get; set; }
        [Inject]
        public TntId _tntId { get; set; }
        #endregion
        
        // 300 second threshold for initial slot loading
        private const float LOAD_TIME_THRESHOLD = 5 * 60 * 1000;
        private const string EXTERNAL_SERVER_URL = "https://health-check.example/rest/health";
        private TimerPlus _timer;
        private bool _active;
        private StringBuilder stringBuilder = new StringBuilder();
        private string _trace = string.Empty;

        public LoadingWatchdog()
        {
            _active = true;
            _timer = new TimerPlus(LOAD_TIME_THRESHOLD, 1, onLoadTimeThresholdReached);
        }

        /// <summary>
        /// Replaces the current timer with one using the given time. After setLoadSuccess a reset
        /// timer can still fire, but the handler then reports nothing.
        /// </summary>
        public void resetTimer(float time = LOAD_TIME_THRESHOLD)
        {
            _timer = new TimerPlus(time, 1, onLoadTimeThresholdReached);
        }

        private void onLoadTimeThresholdReached()
        {
            // Injection can leave the service null, in which case the report is skipped.
            if (_active && _errorReportingService != null)
            {
                // The collected lines are saved to _trace first, because the builder is then
                // reused to assemble the header, the ids and the trace into one message. It is
                // emptied again after sending.
                _trace = stringBuilder.ToString();
                
                stringBuilder.Remove(0, stringBuilder.Length);
                stringBuilder.Append("LoadWatchdog report--- TNT-ID: ");
                stringBuilder.Append(_tntId.value);
                stringBuilder.Append(", SynergyID: ");
                stringBuilder.Append(_synergyIdentity.synergyUserId);
                
                stringBuilder.AppendLine(string.Empty);
                stringBuilder.AppendLine(_trace);
                
                _errorReportingService.reportError(ErrorReportingService.ErrorSeverity.SEVERE, stringBuilder.ToString(), true);
                stringBuilder.Remove(0, stringBuilder.Length);
            }
        }

        private void onSendClicked()
        {
            // EscapeURL encodes spaces as '+', which mail clients show literally, so each '+' is
            // replaced with "%20".
            string subject = WWW.EscapeURL("LoadWatchdog report--- TNT-ID: " + _tntId + ", SynergyID: " + _synergyIdentity).Replace("+","%20");
            string body = WWW.EscapeURL(_trace).Replace("+", "%20");
            string url = "mailto:load.reports@studio.example?subject=" + subject + "&body=" + body;
            Application.OpenURL(url);
        }

        public void appendLog(string log)
        {
            if (_active)
            {
                stringBuilder.AppendLine(log);
            }
        }

        /// <summary>
        /// Dropping the timer reference and clearing the buffers ends tracing; later appendLog
        /// calls are ignored.
        /// </summary>
        public void setLoadSuccess()
        {
            _timer = null;
            _trace = string.Empty;
            _active = false;
            stringBuilder.Remove(0, stringBuilder.Length);
        }
    }
}
