using System;
using System.Xml.Serialization;

namespace UafServer {
    /// <summary>
    /// Carries only its request type. The handler does not read the request contents.
    /// </summary>
    public class AutomationGetAccumNumFramesOverMaxMsThresholdRequest : AutomationRequest {

        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType() {
            return Type;
        }
    }
}
