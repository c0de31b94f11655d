/*
 * Enables or disables the deep-link service from the enable entry of the event's dictionary data.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace Slingshot.Game {
    internal class EnableDeepLinkCommand : EventCommand {
        private bool _enable;

        public EnableDeepLinkCommand()
        {
        }

        [Inject]
        public DeepLinkService _deepLinkService { get; set; }

        public override void Execute()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;

            string enableString = data["enable"] as string;
            // Only the exact string true enables; any other text disables, and enabling releases
            // any links held back so far.
            bool enable = enableString.Equals("true") ? true : false;

            _enable = enable;
            _deepLinkService.enabled = _enable;
        }
    }
}
