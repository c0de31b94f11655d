/*
 * Shows one required collectible of a set: its icon, an owned-versus-required counter, and a
 * checkmark once enough are owned. setupCollectiblesItemView stores the request, the player's
 * item, the level and an icon view, then defers updateCollectibleStatus until the view has
 * initialized. updateCollectibleItemData only swaps the stored data, so updateCollectibleStatus
 * has to be called after it before the display changes.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using Torlador.Assets;

namespace Slingshot.Game
{
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using System;

    public class CollectiblesItemView : View
    {
        /// <summary>
        /// The attribute names assetRef, which setupCollectiblesItemView assigns before it calls
        /// base.setup.
        /// </summary>
        [Asset(reference="assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public IAssetReference assetRef;
        [Asset(parent="element", name="txtCollectibleAmt")]
        public IDisplayElement collectibleAmountContainer;
        [Asset(parent="collectibleAmountContainer", name="txt")]
        public TextView collectibleAmountText;
        [Asset(parent="element", name="anchorCollectible")]
        public AnchorView anchor;
        [Asset(parent="element", name="checkmark")]
        public IDisplayElement collectibleCheckMark;
        [Asset(parent="element", name="vfx")]
        public IDisplayElement particles;

        /// <summary>
        /// Icon view that updateCollectibleStatus adds to the anchor; it is set once in setup and
        /// not replaced by updateCollectibleItemData.
        /// </summary>
        private CollectiblesScreenUIItemView _collectibleIcon;
        private calvetra.cascade.proto.CollectiblesItemReq _data;
        private calvetra.cascade.proto.CollectiblesItem _item;
        /// <summary>
        /// Level zero is the only case in which the icon is dimmed when nothing is owned.
        /// </summary>
        private uint _collectibleLevel;

        public void setupCollectiblesItemView(string library, string asset, string pack, calvetra.cascade.proto.CollectiblesItemReq collectibleData, calvetra.cascade.proto.CollectiblesItem collectibleItem, uint collectibleLevel, CollectiblesScreenUIItemView iconView)
        {
            this.assetRef = new AssetReference(library, asset, pack);
            this._data = collectibleData;
            this._item = collectibleItem;
            this._collectibleLevel = collectibleLevel;
            this._collectibleIcon = iconView;
            // Keyed by the collectible id, where the other item views use the asset name.
            base.setup(collectibleData.collectibleId, false);
            // Child elements only exist once the view has initialized, so the first status update
            // has to wait for this callback.
            base.callWhenInitialized(new CallWhenInitializedDelegate(this.onCollectiblesItemViewInitialized), null);
        }

        private void onCollectiblesItemViewInitialized(params object[] args)
        {
            this.updateCollectibleStatus();
            // The status update above has already run with whatever checkmark was bound before
            // this lookup; if either the checkmark or particles was null then, the checkmark step
            // was skipped.
            this.collectibleCheckMark = base.element.getChildElementByName("checkmark", true);
            (this.particles as DisplayElement).visible = false;
        }

        public void updateCollectibleStatus()
        {
            if ((this.collectibleCheckMark != null) && (this.particles != null))
            {
                // Owned 3 of 3 required shows the checkmark; 2 of 3 hides it.
                this.setcollectibleState(this._item.count >= this._data.count);
            }
            // At level zero the icon drops to 0.3 alpha while the player owns none; at any other
            // level it stays fully opaque.
            if (this._collectibleLevel == 0)
            {
                if (this._item.count > 0)
                {
                    this._collectibleIcon.element.alpha = 1f;
                }
                else
                {
                    this._collectibleIcon.element.alpha = 0.3f;
                }
            }
            else
            {
                this._collectibleIcon.element.alpha = 1f;
            }
            if (this.anchor != null)
            {
                // Adds the icon only when it is not already anchored, so repeated status updates
                // do not add it twice.
                if (this.anchor.anchoredView != this._collectibleIcon)
                {
                    this.anchor.addChildView(this._collectibleIcon, -1, true);
                }
                // Every other child of the anchor is hidden so only this icon shows; if the icon
                // is not in childViews, IndexOf returns -1 and every child is hidden.
                int num = this.anchor.childViews.IndexOf(this._collectibleIcon);
                for (int i = 0; i < this.anchor.childViews.Count; i++)
                {
                    if (num == i)
                    {
                        this.anchor.childViews[i].element.visible = true;
                    }
                    else
                    {
                        this.anchor.childViews[i].element.visible = false;
                    }
                }
            }
            // The text is set to a key, then current_count and req_count are filled in, for
            // example 2 and 5.
            this.collectibleAmountText.text = "collectible_counter";
            this.collectibleAmountText.replaceTextParameters(new System.Collections.Generic.Dictionary<string, string> { { "current_count", this._item.count.ToString() }, { "req_count", this._data.count.ToString() } });
        }

        /// <summary>
        /// Replaces the stored data without redrawing.
        /// </summary>
        public void updateCollectibleItemData(calvetra.cascade.proto.CollectiblesItemReq collectibleData, calvetra.cascade.proto.CollectiblesItem collectibleItem, uint collectibleLevel)
        {
            this._data = collectibleData;
            this._item = collectibleItem;
            this._collectibleLevel = collectibleLevel;
        }

        /// <summary>
        /// True shows the checkmark and plays its complete display state; false only hides it.
        /// </summary>
        private void setcollectibleState(bool value)
        {
            if (value)
            {
                this.collectibleCheckMark.visible = true;
                this.collectibleCheckMark.playDisplayState("complete", null, 1, 1f);
            }
            else
            {
                this.collectibleCheckMark.visible = false;
            }
        }
    }
}
