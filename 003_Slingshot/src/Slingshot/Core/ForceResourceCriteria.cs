/*
 * Matches when the configured name occurs within the lowercased, trimmed device model; the name
 * itself is not lowercased, so it must be written in lowercase to match.
 */
using UnityEngine;

namespace Slingshot.Core {
    public class ForceResourceCriteria : ICriteria {

        private string _forceResForDevice;

        public ForceResourceCriteria(string forceResForDevice) {
            _forceResForDevice = forceResForDevice;
        }

        public bool matches() {
            string currentDevice = SystemInfo.deviceModel.ToLowerInvariant().Trim();
            if (currentDevice.IndexOf(_forceResForDevice) != -1) {
                return true;
            }
            return false;
        }
    }
}
