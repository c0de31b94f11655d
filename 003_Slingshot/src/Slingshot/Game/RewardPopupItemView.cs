/*
 * Fills one reward slot in the popup. init upper-cases the currency and picks an icon: coins,
 * diamonds, or the booster icon for any other id. It loads that icon into the anchor and sets the
 * label value. Boosters show their multiplier on the icon and are credited straight to the player
 * model. Coins and diamonds instead play a trail animation that setupCreditAnimations must build
 * before showCredit runs.
 */
using Slingshot.Assets;
using Slingshot.Display;
using Lanmefen.Logging;
using Slingshot.Core;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class RewardPopupItemView : UILayoutEntry
    {
        private const string NAME = "IPNR_itemsGetList";
        private const string PACK = "store";
        private const string ICON_FOR_COINS = "_Components_ComponentStorePackCoins6";
        private const string ICON_FOR_DIAMONDS = "_Components_ComponentStorePackDiamond6";
        private const string ICON_FOR_COIN_BOOSTER = "_Icons_Icon_CoinBooster";

        private const string COINS = "COINS";
        private const string DIAMONDS = "DIAMONDS";

        public IAssetReference assetRef;
        public IAssetReference assetRefForIcon;

        private string _currency;
        private string _count;
        private bool _isBooster = false;
        private uint _boosterMultiplier = 0;

        [Asset(manual = "true")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "anchor_Item")]
        public AnchorView iconAnchor { get; set; }
        [Asset(parent = "element", name = "labelReward")]
        public TextMeterView rewardValueLabel { get; set; }

        [Inject]
        public BoostersModel boostersModel { get; set; }

        [Inject]
        public BasePlayerModel basePlayerModel { get; set; }

        public void init(string currency, string count)
        {
            // Upper-casing lets "coins" or "Coins" match the COINS case.
            _currency = currency.ToUpper();
            _count = count;

            // Must run before the _isBooster check, since it is the only code that sets that flag.
            string iconToLoad = setIconCurrency();
            assetRefForIcon = new AssetReference(PACK, iconToLoad, PACK);
            assetRef = new AssetReference(PACK, NAME, PACK);

            if(_isBooster)
            {
                // Assigned before setAssetByReference so the label callback is in place when the
                // icon finishes loading.
                iconAnchor.onAssetLoaded = setIconLabel;
            }

            iconAnchor.setAssetByReference(assetRefForIcon);
            setQuantity();           
        }

        private string setIconCurrency()
        {
            switch(_currency)
            {
                case COINS:
                    {
                        return ICON_FOR_COINS;
                    }
                case DIAMONDS:
                    {
                        return ICON_FOR_DIAMONDS;
                    }
                default:
                    {
                        _isBooster = true;
                        setBoosterData();
                        return ICON_FOR_COIN_BOOSTER;
                    }

            }
        }

        private void setQuantity()
        {
            double parsedCount = 0;
            // A failed parse leaves 0, so an unparsable count shows 0.
            double.TryParse(_count, out parsedCount);

            if(string.Equals(_currency, COINS))
            {
                // Example: a coin count of "1250" is shown as 12.5.
                parsedCount /= 100;
            }
           
            rewardValueLabel.currentValue = parsedCount;
        }

        private void setIconLabel()
        {
            TextElement textElement = iconAnchor.element.getChildElementByClass<TextElement>(true);
            textElement.text = _boosterMultiplier.ToString() + "X";
        }
        private void setBoosterData()
        {
            // An id the boosters model does not know gives a multiplier of 0, so the icon reads
            // "0X".
            _boosterMultiplier = boostersModel.getBoosterById(_currency) != null ? boostersModel.getBoosterById(_currency).multiplier : 0;
        }

        private RewardTrailAnimationView _creditAnimation;

        public void setupCreditAnimations()
        {
            if(_isBooster)
            {
                return;
            }

            double parsedCount = 0;
            double.TryParse(_count, out parsedCount);

            _creditAnimation = DisplayElementUtils.createView<RewardTrailAnimationView>("RewardView");
            // Boosters returned above, so only coins or diamonds reach here. The trail starts at
            // the icon anchor's world position.
            _creditAnimation.setup( string.Equals(_currency, COINS) ? RewardTrailAnimType.COINS : RewardTrailAnimType.DIAMONDS, iconAnchor.gameObject.transform.position, iconAnchor.element, parsedCount);
        }

        public void showCredit()
        {
            if(_isBooster)
            {
                uint parsedCount = 0;
                // The count is parsed as uint, so a negative or fractional string credits 0.
                uint.TryParse(_count, out parsedCount);
                basePlayerModel.creditBoosters(_currency, parsedCount);
                return;
            }

            // Hides the icon's first child and sets the meter's next value to 0 while the trail
            // built in setupCreditAnimations plays.
            iconAnchor.element.getChildElementAt(0).visible = false;
            rewardValueLabel.setNextValue(0, 1.5);
            _creditAnimation.play(null);
        }
    }
}
