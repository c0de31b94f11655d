/*
 * Displays the bonus upsell dialog, whose content and currency icons come from an asset library
 * chosen through setLibrary. After initialization the accept and decline buttons raise click
 * events. setRetryAmount and setRetryCurrencySymbol put the cost text and a diamond or coin icon
 * into the amount anchor.
 */
using Slingshot.Display;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class BonusUpsellView : UIDialogView, IViewBlocksAndroidBackButton
    {
        public const string NAME = "BonusUpsellView";
        public const string ACCEPT_BUTTON_HIT = "upsellAcceptButtonHit";
        public const string DECLINE_BUTTON_HIT = "upsellDeclineButtonHit";
        /// <summary>
        /// Currency type strings compared against BonusUpsellModel.retryCostType by both the
        /// mediator and setRetryCurrencySymbol.
        /// </summary>
        public const string DIAMONDS_TYPE = "diamonds";
        public const string COINS_TYPE = "coins";

        public AssetReference contentRef;
        public IAssetReference coinAssetRef;
        public IAssetReference diamondAssetRef;

        [Asset(reference = "contentRef")]
        public override DisplayElement element { get { return _element; } set { _element = value; } }

		[Asset(parent = "element", name = "btnAccept")]
        public UIButton acceptBtn { get; set; }

        [Asset(parent = "element", name = "btnDecline")]
        public UIButton declineBtn { get; set; }

        [Asset(parent = "element", name = "labelAmount")]
        public TextView amountLabel { get; set; }

        [Asset(parent = "element", name = "anchorAmount")]
        public AnchorView amountAnchor { get; set; }

        [Asset(reference = "coinAssetRef")]
        public IDisplayElement coinIcon { get; set; }

        [Asset(reference = "diamondAssetRef")]
        public IDisplayElement diamondIcon { get; set; }

        /// <summary>
        /// ShowBonusUpsellCommand calls this before setup. It builds, from the same library, the
        /// three asset references named by the Asset attributes on element, diamondIcon and
        /// coinIcon.
        /// </summary>
        public void setLibrary(string library)
        {
            contentRef = new AssetReference(library, "ScreenBonusRainingMoneyUpsell", library);
            diamondAssetRef = new AssetReference(library, "_Components_componentDiamond", library);
            coinAssetRef = new AssetReference(library, "_Components_componentCoin", library);
        }


        protected override void onInitialize()
        {
            base.onInitialize();

            acceptBtn.setClickEvent(ACCEPT_BUTTON_HIT);
            declineBtn.setClickEvent(DECLINE_BUTTON_HIT);

            amountAnchor.anchorAlignment.x = -0.5f;
            amountAnchor.anchorAlignment.y = -0.5f;
            amountAnchor.alignDisplayObject = true;
        }

        public void setRetryAmount(double amount)
        {
            // Uses double.ToString, so 10 shows as "10" and 2.5 as "2.5" under a culture with a
            // period as decimal separator.
            amountLabel.text = amount.ToString();
        }

        public void setRetryCurrencySymbol(string type)
        {
            switch (type)
            {
                case DIAMONDS_TYPE:
                    amountAnchor.element.addChild(diamondIcon);
                    break;
                case COINS_TYPE:
                    amountAnchor.element.addChild(coinIcon);
                    break;
                // A type other than the two constants adds no icon.
                default:
                    break;
            }
        }
    }
}
