/*
 * Opens the app's store page: it reads the device platform, picks the matching store link from
 * ViralModel and hands it to Unity's Application.OpenURL.
 */
using strange.extensions.command.impl;

using UnityEngine;

namespace Slingshot.Game {
    public class OpenAppStoreCommand : EventCommand {
        private ViralModel _viralModel;
        private DevicePlatformService _devicePlatformService;

        public OpenAppStoreCommand(ViralModel viralModel, DevicePlatformService devicePlatformService) {
            _viralModel = viralModel;
            _devicePlatformService = devicePlatformService;
        }

        public override void Execute() {
            // Called before any link is chosen or opened.
            CascadeUtils.backgroundedByApp();
            string url;

            string devicePlatform = _devicePlatformService.getDevicePlatform();
            // Platform names are compared exactly and case-sensitively; any other value, including
            // a differently cased one such as "ios", falls through to the CYTERIA store.
            if (string.Equals(devicePlatform, "ANDROID_AMAZON")) {
                url = _viralModel.getStore(calvetra.cascade.config.viral.AppStoreType.KINDLE);
            }
            else if (string.Equals(devicePlatform, "ANDROID_GOOGLE")) {
                url = _viralModel.getStore(calvetra.cascade.config.viral.AppStoreType.GOOGLE);
            }
            else if (string.Equals(devicePlatform, "IOS")) {
                url = _viralModel.getStore(calvetra.cascade.config.viral.AppStoreType.IOS);
            }
            else {
                url = _viralModel.getStore(calvetra.cascade.config.viral.AppStoreType.CYTERIA);
            }

            Application.OpenURL(url);
        }
    }
}
