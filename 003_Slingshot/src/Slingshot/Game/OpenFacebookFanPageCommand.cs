/*
 * Opens the Facebook fan page by appending the fan page id from ViralModel to the Facebook base
 * address and passing the result to Application.OpenURL, after calling backgroundedByApp.
 */
using strange.extensions.command.impl;

using UnityEngine;

namespace Slingshot.Game {
    public class OpenFacebookFanPageCommand : EventCommand {
        private ViralModel _viralModel;

        public OpenFacebookFanPageCommand(ViralModel viralModel) {
            _viralModel = viralModel;
        }

        public override void Execute() {
            CascadeUtils.backgroundedByApp();
            string url = string.Empty;
            // An id of "123" gives the base address followed by 123; the empty string set above is
            // always overwritten.
            url = "https://www.facebook.com/" + _viralModel.getFanPageId(calvetra.cascade.config.viral.Network.FACEBOOK);

            Application.OpenURL(url);
        }
    }
}
