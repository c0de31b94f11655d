/*
 * Command that makes the property-injected DeepLinkService read the Android launch URI and process
 * it.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game {
    internal class DeepLinkLaunchCommand : EventCommand {

        public DeepLinkLaunchCommand() {

        }

        [Inject]
        public DeepLinkService _deepLinkService {
            get;
            set;
        }

        public override void Execute() {
            _deepLinkService.LaunchUri();
        }
    }
}
