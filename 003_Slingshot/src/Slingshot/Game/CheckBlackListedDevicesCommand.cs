/*
 * Checks the device model against the build config's blacklist and runs one of two callbacks
 * passed in the event data. If the model matches an entry and the blacklisted callback is set,
 * that callback runs; otherwise the other one does.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class CheckBlackListedDevicesCommand : EventCommand
    {
        public const string CHECK_BLACKLISTED_DEVICE_EVENT = "CheckBlackListedDevicesCommand_Dispatch";

        private Action _deviceNotBlackListedCallback;
        private Action _deviceBlackListedCallback;

        [Inject]
		public BuildConfigModel _buildConfigModel {get;set;}
        
        public CheckBlackListedDevicesCommand() { }
        
        public override void Execute() {
            // The event data must be a Dictionary<string, Action>. Either key may be absent, which
            // leaves that callback null.
            Dictionary<string, Action> callbacks = evt.data as Dictionary<string, Action>;
            _deviceBlackListedCallback = callbacks.ContainsKey("onDeviceFoundForBlackListing") ? callbacks["onDeviceFoundForBlackListing"] : null;    
            _deviceNotBlackListedCallback = callbacks.ContainsKey("onDeviceNotFoundForBlackListing") ? callbacks["onDeviceNotFoundForBlackListing"] : null;
            checkDeviceForBlackList();
        }

        void checkDeviceForBlackList()
        {
            // The model is lowercased and trimmed before the comparison, so " ABC-1 " becomes
            // "abc-1".
            string deviceName = UnityEngine.SystemInfo.deviceModel.ToLowerInvariant().Trim();
            foreach(string bannedName in _buildConfigModel.blackListedDevices)
            {
                // Equals compares ordinally and is case-sensitive, so a blacklist entry must
                // already be lowercase and trimmed to match the normalised model.
                if (bannedName.Equals(deviceName)) {
                    // If a match is found but the blacklisted callback is null, the loop carries
                    // on and ends by calling the not-blacklisted callback.
                    if (_deviceBlackListedCallback != null)
                    {
                        _deviceBlackListedCallback();
                        return;
                    }
                }
            }
            if (_deviceNotBlackListedCallback != null)
            {
                _deviceNotBlackListedCallback();
            }
        }
    }
}
