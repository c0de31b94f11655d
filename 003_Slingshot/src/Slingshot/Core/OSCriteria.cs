/*
 * Matches when the configured text occurs in the lowercased operating system description, so the
 * text itself must be lowercase.
 */
using UnityEngine;

namespace Slingshot.Core {

    public class OSCriteria : ICriteria {

        private string _os;

        public OSCriteria(string os) {
            _os = os;
        }

        public bool matches() {

            string currentOS = SystemInfo.operatingSystem.ToLowerInvariant();
            if (currentOS.IndexOf(_os) != -1) {
                return true;
            }

            return false;
        }
    }
}
