/*
 * Event names for requesting the bonus upsell dialog and for reporting an accepted or declined
 * retry.
 */
namespace Slingshot.Game
{
    public class BonusUpsellEvents
    {
        public const string SHOW_BONUS_UPSELL_REQUEST = "toggleBonusUpsellRequest";
        public const string ACCEPT_BONUS_UPSELL_RETRY = "acceptBonusUpsellRetry";
        public const string DECLINE_BONUS_UPSELL_RETRY = "declineBonusUpsellRetry";

    }
}
