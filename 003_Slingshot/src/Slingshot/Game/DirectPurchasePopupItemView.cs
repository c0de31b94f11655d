/*
 * Fills one entry in a purchase popup for a single reward: the icon for coins, diamonds or a
 * booster, and the reward amount, which can show as a sale with the old amount struck through.
 * init must be given the ItemCost. Choosing the icon also records whether the reward is a booster.
 * For boosters it loads the booster's type and multiplier from the injected model, so the icon can
 * be labelled once it loads.
 */
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using UnityEngine.UI;
using calvetra.cascade.proto;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class DirectPurchasePopupItemView : UILayoutEntry
	{
        private const string NAME = "itemsGetList";
        private const string PACK = "store";
        private const string ICON_FOR_COINS = "_Components_ComponentStorePackCoins6";
        private const string ICON_FOR_DIAMONDS = "_Components_ComponentStorePackDiamond6";
        private const string ICON_FOR_COIN_BOOSTER = "_Icons_Icon_CoinBooster";
        private const string ICON_FOR_XP_BOOSTER = "_Icons_Icon_XPBooster";

        public IAssetReference assetRef;
        public IAssetReference assetRefForIcon;
        private ItemCost _item;
        private bool _isBooster;
        private uint _boosterMultiplier;
        private BoosterType _boosterType;

        [Asset(manual="true")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent="element", name="anchor_Item")]
        public AnchorView iconAnchor { get; set; }

        [Asset(parent="element", name="labelPriceOnly")]
        public TextView purchaseAmountLabelNoSale { get; set; }

        [Asset(parent="element", name="labelPrice")]
        public TextView purchaseAmountLabelSale { get; set; }

        [Asset(parent="element", name="SlashPrice")]
        public View slashedPrice{ get; set; }

        [Asset(parent="element", name="labelPrice_Old")]
        public TextView slashedPriceLabel { get; set; }

        [Inject]
        public BoostersModel _boostersModel { get; set; }

		/// <summary>
		/// setIconCurrency must run before _isBooster is read, since it is what sets the flag and
		/// the booster fields.
		/// </summary>
		public void init(ItemCost item)
		{
            _item = item;
            string iconCurrencyName = setIconCurrency();
            assetRefForIcon = new AssetReference(PACK, iconCurrencyName, PACK);
            assetRef = new AssetReference(PACK, NAME, PACK);
            if(_isBooster)
                iconAnchor.onAssetLoaded = setIconLabel;
            iconAnchor.setAssetByReference(assetRefForIcon);
            setQuantity();
		}

        private string setIconCurrency()
        {
            // Any currency other than these three, or a booster type other than COINS or XP,
            // yields a null icon name.
            switch(_item.rewardCurrency)
            {
                case "COINS":
                    return ICON_FOR_COINS;
                case "DIAMONDS":
                    return ICON_FOR_DIAMONDS;
                case "BOOSTERS":
                    _isBooster = true;
                    setBoosterData();
                    switch (_boosterType)
                    {
                        case BoosterType.COINS:
                            return ICON_FOR_COIN_BOOSTER;
                        case BoosterType.XP:
                            return ICON_FOR_XP_BOOSTER;
                        default:
                            return null;
                    }
            }
            return null;
        }

        private void setQuantity()
        {
            // A reward differing from its base amount is shown as a sale; for example,
            // rewardAmount 120 with base 100 shows 120 and 100 struck through, while equal amounts
            // show one label.
            switch(_item.rewardAmount == _item.baseRewardAmount ? 0 : 1)
            {
                case 1:
                    purchaseAmountLabelSale.text = TextLocalizer.current.getTextForNumber(_item.rewardAmount);
                    slashedPriceLabel.text = TextLocalizer.current.getTextForNumber(_item.baseRewardAmount);
                    purchaseAmountLabelNoSale.hide();
                    break;
                case 0:
                    purchaseAmountLabelNoSale.text = TextLocalizer.current.getTextForNumber(_item.rewardAmount);
                    slashedPrice.hide();
                    purchaseAmountLabelSale.hide();
                    break;
            }
        }

        private void setIconLabel()
        {
            TextElement textElement = iconAnchor.element.getChildElementByClass<TextElement>(true);
            textElement.text = _boosterMultiplier.ToString() + "X";
        }

        private void setBoosterData()
        {
            // Uses the first guaranteed entry of the pack and its first source; other contents of
            // the pack do not affect the icon.
            var boosterId = _boostersModel.getPackById(_item.refr).content.guaranteed[0].sources[0].boosterId;
            _boosterType = _boostersModel.getBoosterById(boosterId).type;
            _boosterMultiplier = _boostersModel.getBoosterById(boosterId).multiplier;
        }
	}
}
