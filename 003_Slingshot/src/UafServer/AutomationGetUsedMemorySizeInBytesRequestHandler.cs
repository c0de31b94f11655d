using System;

namespace UafServer {
    public class AutomationGetUsedMemorySizeInBytesRequestHandler {

        public AutomationResponseContainer HandleRequest(AutomationGetUsedMemorySizeInBytesRequest request) {
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.GetUsedMemorySizeInBytes));
            try {
                response.ResponseMessage.GameMetricValue = GameMetricsManager.Instance.GetUsedMemorySizeInBytes();
                response.ResponseMessage.TextResponseMessage = "Pass";
            } catch (Exception) {
                response.ResponseMessage.TextResponseMessage = "Fail";
            }

            return response;
        }
    }
}
