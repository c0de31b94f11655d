using System;

namespace UafServer {
    public class AutomationGetCurrentAvgMsRequestHandler {

        public AutomationResponseContainer HandleRequest(AutomationGetCurrentAvgMsRequest request) {
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.GetCurrentAvgMs));
            try {
                // Returns Pass with the current average from GameMetricsManager, or Fail with no
                // metric value if reading it throws.
                response.ResponseMessage.GameMetricValue = GameMetricsManager.Instance.GetCurrentAverageMilliseconds();
                response.ResponseMessage.TextResponseMessage = "Pass";
            } catch (Exception) {
                response.ResponseMessage.TextResponseMessage = "Fail";
            }

            return response;
        }
    }
}
