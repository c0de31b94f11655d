/*
 * Event name constants for enabling and disabling boosters and for unpacking unclaimed gatcha
 * packs.
 */
namespace Slingshot.Game
{
    using Display;

    public class BoosterEvents
    {
        public const string ENABLE_BOOSTER = "BoosterEvents_ENABLE";
        public const string DISABLE_BOOSTER = "BoosterEvents_DISABLE";

		public const string UNCLAIMED_GATCHA_UNPACK = "UNPACK_GATCHA_PACKS";
    }
}
