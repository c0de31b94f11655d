using System;

namespace UafServer {
    public class AutomationGetAccumNumFramesOverMaxMsThresholdRequestHandler {

        /// <summary>
        /// Returns Pass with the accumulated frame count from GameMetricsManager. If reading the
        /// count throws, it returns Fail with no metric value.
        /// </summary>
        public AutomationResponseContainer HandleRequest(AutomationGetAccumNumFramesOverMaxMsThresholdRequest request) {
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.GetAccumNumFramesOverMaxMsThreshold));
            try {
                response.ResponseMessage.GameMetricValue = GameMetricsManager.Instance.GetAccumulatedNumberOfFramesOverMaxMillisecondThreshold();
                response.ResponseMessage.TextResponseMessage = "Pass";
            } catch (Exception) {
                response.ResponseMessage.TextResponseMessage = "Fail";
            }

            return response;
        }
    }
}
