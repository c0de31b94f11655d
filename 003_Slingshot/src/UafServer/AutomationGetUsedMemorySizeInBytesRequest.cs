using System;
using System.Xml.Serialization;

namespace UafServer {
    public class AutomationGetUsedMemorySizeInBytesRequest : AutomationRequest {

        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType() {
            return Type;
        }
    }
}
