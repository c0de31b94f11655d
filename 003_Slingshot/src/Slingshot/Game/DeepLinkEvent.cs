/*
 * Data event for deep links with enable and launch names; the constructor passes data and bubbles
 * to DataEvent in reversed order.
 */
using Slingshot.Core;

namespace Slingshot.Game {
    internal class DeepLinkEvent : DataEvent {
        public const string ENABLE_DEEP_LINK = "DeepLinkEvents_EnableDeepLink";
        public const string LAUNCH_DEEP_LINK = "DeepLinkEvents_LaunchDeepLink";

        public DeepLinkEvent(string type, object data = null, bool bubbles = false) : base(type, bubbles, data) {

        }
    }
}
