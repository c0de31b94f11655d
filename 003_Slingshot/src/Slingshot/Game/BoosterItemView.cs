/*
 * Shows one booster from the player's inventory as a list row: a count, a multiplier label, a
 * currency icon, a background, and a deploy or stop button. setupInventoryItem must be called
 * first. It stores the booster and builds the asset references that the element, icon and
 * background load from, then starts setup. onInitialize then fills each part from that stored
 * booster and from the injected player models. Both buttons raise the same selection event,
 * carrying the booster id.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using UnityEngine.UI;
using calvetra.cascade.proto;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using Torlador.Assets;

namespace Slingshot.Game
{
	internal class BoosterItemView : UILayoutEntry
	{
        /// <summary>
        /// Event name raised by both the deploy and the stop button; the payload holds only
        /// "boosterId", not which button was pressed.
        /// </summary>
        public const string BOOSTER_ITEM_SELECTED = "boosterSelected";

        private const string STORE_PACK = "store";
        private const string COMPONENT_INVENTORY = "ComponentInventory";
        private const string COIN_ICON_CONTAINER = "_Icons_Icon_CoinBooster";
        private const string XP_ICON_CONTAINER = "_Icons_Icon_XPBooster";
        private const string COIN_BG_CONTAINER = "_Gfx_gfx_storeBar_CoinInventory";
        private const string XP_BG_CONTAINER = "_Gfx_gfx_storeBar_XpInventory";

		/// <summary>
		/// Read by the Asset attribute on element, so it must be assigned in setupInventoryItem
		/// before setup runs.
		/// </summary>
		public IAssetReference assetRef;
        public IAssetReference assetRefForIcon;
        public IAssetReference assetRefForBG;
        private Booster _boosterData;

        [Asset(reference="assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(name="btnUse", parent="element")]
        public UIButton _deployButton { get; set; }
        
        [Asset(name="btnStop", parent="element")]
        public UIButton _stopButton { get; set; }
        
        [Asset(name="txt_count", parent="element")]
        public TextView _availableInventoryItemCount { get; set; }
        
        [Asset(name="labelPrice", parent="element")]
        public TextView _inventoryItemLabel { get; set; }

        [Asset(name="anchor_storeBar", parent="element")]
        public AnchorView _backgroundAnchor { get; set; }
        
        [Asset(name="anchorCurrency", parent="element")]
        public AnchorView _iconAnchor { get; set; }

        [Inject]
        public PlayerStatsModel _playerStats { get; set; }
        
        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        public void setupInventoryItem(Booster boosterData)
        {
            //Get the correct material for Currency Icon and Row BG
            string containerForBG = string.Empty;
            string containerForCurrencyIcon = string.Empty;

            // Booster types other than COINS and XP leave both container names at their initial
            // value.
            switch (boosterData.type)
            {
                case BoosterType.COINS:
                    containerForBG = BoosterItemView.COIN_BG_CONTAINER;
                    containerForCurrencyIcon = BoosterItemView.COIN_ICON_CONTAINER;
                    break;
                case BoosterType.XP:
                    containerForBG = BoosterItemView.XP_BG_CONTAINER;
                    containerForCurrencyIcon = BoosterItemView.XP_ICON_CONTAINER;
                    break;
            }

            assetRefForBG = new AssetReference(BoosterItemView.STORE_PACK, containerForBG, BoosterItemView.STORE_PACK);
            assetRefForIcon = new AssetReference(BoosterItemView.STORE_PACK, containerForCurrencyIcon, BoosterItemView.STORE_PACK);
            assetRef = new AssetReference(BoosterItemView.STORE_PACK, COMPONENT_INVENTORY, BoosterItemView.STORE_PACK);
            
            // Stored before setup because every step in onInitialize reads it.
            _boosterData = boosterData;
            this.setup();
        }

		protected override void onInitialize()
        {
            base.onInitialize();
            // Each step below reads _boosterData and the asset references from setupInventoryItem.
            setAvailability();
            setInventoryItemLabel();
            setButtonState();
            setIcon();
            setBackground();
            setLayoutElement();
            setButtonCallbacks();
		}

        private void setAvailability()
        {
            uint count = 0;
            count = this._basePlayerModel.getBoosterCount(this._boosterData.id);
            // A zero count shows no text rather than "0"; a count of 3 shows "3".
            _availableInventoryItemCount.text = count != 0 ? count.ToString() : string.Empty;
        }

        private void setInventoryItemLabel()
        {
            // For example, multiplier 2 on a COINS booster gives "2X COINS"; every type other than
            // COINS is labelled XP.
            string boosterType = _boosterData.multiplier.ToString() + "X ";
            boosterType += _boosterData.type == BoosterType.COINS ? "COINS" : "XP";
            _inventoryItemLabel.text = boosterType;
        }

        private void setButtonState()
        {
            // The active booster shows only the stop button, the others only deploy; either button
            // is enabled only while the player has a current slot.
            bool boosterIsActive = (this._boosterData.id.Equals(this._playerStats.activeBoosterId));
            _stopButton.enabled = boosterIsActive && this._playerStats.currentSlot != null;
            _stopButton.element.visible = boosterIsActive;

            _deployButton.enabled = !boosterIsActive && this._playerStats.currentSlot != null;
            _deployButton.element.visible = !boosterIsActive;
        }

        private void setIcon()
        {
            // The callback is set before the load starts, so the multiplier label is written into
            // the icon once it has loaded.
            _iconAnchor.onAssetLoaded = setIconLabel;
            _iconAnchor.setAssetByReference(assetRefForIcon);
        }

        private void setIconLabel()
        {
            TextElement textElement = _iconAnchor.element.getChildElementByClass<TextElement>(true);
            // Multiplier 3 gives "3X" on the first TextElement found under the icon.
            textElement.text = _boosterData.multiplier.ToString() + "X";
        }

        private void setBackground()
        {
            _backgroundAnchor.setAssetByReference(assetRefForBG);
        }

        private void setLayoutElement()
        {
            element.addComponent<LayoutElement>();
        }

        private void setButtonCallbacks()
        {
            var param = new Dictionary<string, object>
            {
                { "boosterId", _boosterData.id }
            };
            // Deploy and stop share one event and payload, so a listener must tell them apart from
            // state outside this payload, such as the active booster id.
            _deployButton.setClickEvent(BoosterItemView.BOOSTER_ITEM_SELECTED, param);
            _deployButton.disableOnClick = true;

            _stopButton.setClickEvent(BoosterItemView.BOOSTER_ITEM_SELECTED, param);
            _stopButton.disableOnClick = true;
        }
	}
}
