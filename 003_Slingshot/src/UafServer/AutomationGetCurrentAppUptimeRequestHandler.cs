using System;
using UnityEngine;

namespace UafServer {
    public class AutomationGetCurrentAppUptimeRequestHandler {

        public AutomationResponseContainer HandleRequest(AutomationGetCurrentAppUptimeRequest request) {
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.GetCurrentAppUptime));
            try {
                // Seconds since startup, scaled to milliseconds and truncated. For example,
                // 12.3456 s becomes 12345.
                response.ResponseMessage.GameMetricValue = (long)(Time.realtimeSinceStartup * 1000);
                response.ResponseMessage.TextResponseMessage = "Pass";
            } catch (Exception) {
                response.ResponseMessage.TextResponseMessage = "Fail";
            }

            return response;
        }
    }
}
