/*
 * Maps a count to the plural category index TextLocalizer uses to pick a string variant: 0 for
 * zero, 1 for singular and 2 for plural.
 */
namespace Slingshot.Core
{
    public class TextLocaleNumeric
    {
        public const int PLURAL_ZERO = 0;
        public const int PLURAL_SINGULAR = 1;
        public const int PLURAL_PLURAL = 2;
        public const int PLURAL_MANY = 3;

        /// <summary>
        /// With the default true, zero takes the plural form ("0 apples"); when false, zero maps to
        /// PLURAL_ZERO.
        /// </summary>
        public static bool isZeroPlural = true;

        public static int getPluralConcept(int value)
        {
            switch(value)
            {
                case 0:
                    {
                        return isZeroPlural ? PLURAL_PLURAL : PLURAL_ZERO;
                    }

                case 1:
                    {
                        return PLURAL_SINGULAR;
                    }

                // Every other value, negatives included, is plural: both -1 and 5 give 2.
                default:
                    {
                        return PLURAL_PLURAL;
                    }
            }
        }
    }
}
