/*
 * Compares MathUtils.max(width, height) in pixels against a range that excludes min and includes
 * max: with min 1280 and max 1920, a value of 1920 matches and 1280 does not.
 */
using UnityEngine;

namespace Slingshot.Core {

    public class ResWidthCriteria : ICriteria {

        private uint _min;
        private uint _max;

        public ResWidthCriteria(uint min, uint max) {
            _min = min;
            _max = max;
        }

        public bool matches() {

            float width = Screen.width;
            float height = Screen.height;
            float boundry = MathUtils.max(width, height);

            if ( _min < boundry && _max >= boundry ) {
                return true;
            }

            return false;
        }
    }
}
