/*
 * Matches when the screen DPI, rounded to a whole number, lies above min and at most max; with
 * range 240 to 320, 320 matches but 240 does not.
 */
using UnityEngine;

namespace Slingshot.Core {

    public class DPICriteria : ICriteria {

        private uint _min;
        private uint _max;

        public DPICriteria(uint min, uint max) {
            _min = min;
            _max = max;
        }

        public bool matches() {

            uint currentDPI = System.Convert.ToUInt32(Screen.dpi);
            if (_min < currentDPI && _max >= currentDPI) {
                return true;
            }

            return false;
        }
    }
}
