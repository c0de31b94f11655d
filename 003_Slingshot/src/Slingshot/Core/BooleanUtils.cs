/*
 * Interprets strings as booleans case-insensitively; null counts as neither true nor false.
 */
namespace Slingshot.Core {
    public class BooleanUtils {

        public BooleanUtils() {
        }

        /// <summary>
        /// "true" always counts; with human set, "1", "yes" and "on" count as well. No trimming is
        /// done, so " true" yields false.
        /// </summary>
        public static bool isTrue(string s, bool human = true) {
            if (s == null) {
                return false;
            }
            string value = s.ToLowerInvariant();
            if (string.Equals(value, "true")
                || (human
                   && (string.Equals(value, "1")
                      || string.Equals(value, "yes")
                      || string.Equals(value, "on")))) {
                return true;
            }
            return false;
        }

        public static bool isFalse(string s, bool human = true) {
            if (s == null) {
                return false;
            }
            string value = s.ToLowerInvariant();
            if (string.Equals(value, "false")
                || (human
                   && (string.Equals(value, "0")
                      || string.Equals(value, "no")
                      || string.Equals(value, "off")))) {
                return true;
            }
            return false;
        }

        public static bool getBoolean(string s) {
            return isTrue(s, true);
        }
    }
}
