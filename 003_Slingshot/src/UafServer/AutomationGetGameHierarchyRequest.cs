using System;
using System.Xml.Serialization;

namespace UafServer {
    public class AutomationGetGameHierarchyRequest : AutomationRequest {

        private string mGameHierarchyPatternToMatch;
        /// <summary>
        /// A slash-separated path of object names, such as "Canvas/Panel/Button". A null or empty
        /// value returns the whole active hierarchy.
        /// </summary>
        public string GameHierarchyPatternToMatch {
            get {
                return mGameHierarchyPatternToMatch;
            }
            set {
                mGameHierarchyPatternToMatch = value;
            }
        }

        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType() {
            return Type;
        }
    }
}
