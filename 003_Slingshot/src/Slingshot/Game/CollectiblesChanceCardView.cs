/*
 * Drives one chance card through the pack-opening sequence. setupCollectiblesChanceCardView builds
 * a front view and a back view. Once this view is initialized, it places them in their anchors,
 * scales the back to 1.2 and hides both. reveal then runs two tweens in parallel: the back
 * squashes to zero width while the card moves up. Their callbacks swap in a zero-width front,
 * scale it up and slide the card sideways. The final callback fires EVENT_REVEAL_COMPLETE with the
 * award data.
 */
namespace Slingshot.Game
{
    using calvetra.cascade.proto;
    using DG.Tweening;
    using Slingshot.Display;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class CollectiblesChanceCardView : View
    {
        public const string EVENT_CLICKED = "CollectiblesChancePackView_CLICKED";
        public const string EVENT_REVEAL_COMPLETE = "CollectiblesChancePackView_REVEAL_COMPLETE";
        [Asset(name="anchorFront", parent="element")]
        public AnchorView frontAnchor;
        [Asset(name="anchorBack", parent="element")]
        public AnchorView backAnchor;
        /// <summary>
        /// The payload sent with the reveal-complete event. It is rebuilt on each reveal with the
        /// keys "award" and "revealOnly".
        /// </summary>
        private Dictionary<string, object> _data;
        private CollectiblesCardConfig _award;
        private bool _isRevealed;
        private CollectiblesUIConfigModel _uiModel;
        private string _backAsset;
        private string _frontAsset;
        private string _library;
        /// <summary>
        /// The back anchor's width, read when the card initializes. makeRoom uses it to shift the
        /// card by half of that width.
        /// </summary>
        private float _currentWidth;
        private float _speedFactor;
        private float _scaleTime;
        private float _moveTime;
        /// <summary>
        /// The horizontal end position of the second movement step. reveal stores it and
        /// onMoveUpComplete uses it.
        /// </summary>
        private float _targetX;
        private Vector3 _targetScale;

        public void bringToFront()
        {
            // Passing numChildren as the index moves the element to its parent's last child slot.
            base.element.parent.setChildIndex(base.element, base.element.parent.numChildren);
        }

        private Vector2 getGlobalPoint(IDisplayElement anchorElement)
        {
            // Takes the anchor element's origin into screen coordinates, then back into this
            // card's local space.
            Vector2 a = new Vector2(0f, 0f);
            a = ScreenUtils.localToGlobalCoords(a, anchorElement);
            return ScreenUtils.globalToLocalCoords(a, this._element);
        }

        public void hideFrontShowBack()
        {
            this.frontAnchor.element.visible = false;
            this.backAnchor.element.visible = true;
        }

        private void hideAndAlignCards()
        {
            this.backAnchor.element.visible = false;
            // Resets the back to the card origin, because the front later copies its position from
            // the back.
            this.backAnchor.element.x = this.backAnchor.element.y = 0f;
            this.frontAnchor.element.visible = false;
        }

        public bool isRevealed() =>
            this._isRevealed;

        public void makeRoom()
        {
            // Shifts the card right by half the stored width, keeping its y, so a width of 200
            // moves it 100 units. The duration is the move time from the last reveal, which is 0
            // before any reveal has run.
            Vector3 toValue = new Vector3(base.element.x + (this._currentWidth * 0.5f), base.element.y, 1f);
            base.element.displayObject.transform.DOLocalMove(toValue, this._moveTime, false).SetEase(Ease.OutSine);
        }

        private void onCollectiblesChanceCardInitialized(params object[] args)
        {
            // The arguments arrive in the order passed from setup: the front first, then the back.
            // A missing or mistyped entry leaves both anchors unfilled, but the scaling and hiding
            // below still run.
            ChanceCardFrontView anim = (((args is Array) && (args.Length > 0)) ? args[0] : null) as ChanceCardFrontView;
            ChanceCardBackView view = (((args is Array) && (args.Length > 1)) ? args[1] : null) as ChanceCardBackView;
            if ((anim != null) && (view != null))
            {
                this.backAnchor.setView(view, true);
                this.frontAnchor.setView(anim, true);
            }
            this._targetScale = new Vector3(1.2f, 1.2f);
            this.backAnchor.element.scale = this._targetScale.x;
            this._currentWidth = this.backAnchor.anchoredElement.width;
            base.element.scale = 1f;
            this.hideAndAlignCards();
        }

        public void onHideBackElementComplete()
        {
            this.backAnchor.element.visible = false;
            // The front takes the back's position and vertical scale but starts at zero width, so
            // the later scale tween makes the card appear to flip open.
            this.frontAnchor.element.x = this.backAnchor.element.x;
            this.frontAnchor.element.y = this.backAnchor.element.y;
            this.frontAnchor.element.visible = true;
            this.frontAnchor.element.scaleX = 0f;
            this.frontAnchor.element.scaleY = this.backAnchor.element.scaleY;
        }

        public void onMoveToComplete()
        {
            // Runs when the sideways slide ends and is the last step of reveal, leading straight
            // to the reveal-complete event.
            this.backAnchor.element.visible = false;
            this.frontAnchor.element.visible = true;
            this.onShowFrontComplete();
        }

        public void onMoveUpComplete()
        {
            // The front grows from zero width to the 1.2 target over the scale time. At the same
            // time the card slides to targetX in half the move time.
            this.frontAnchor.element.displayObject.transform.DOScale(this._targetScale, this._scaleTime).SetEase(Ease.InSine);
            base.element.displayObject.transform.DOLocalMoveX(this._targetX, this._moveTime * 0.5f, false).SetEase(Ease.InOutCirc).OnComplete(new TweenCallback(this.onMoveToComplete));
        }

        private void onShowFrontComplete()
        {
            base.triggerEvent(EVENT_REVEAL_COMPLETE, this._data, true, true);
        }

        public void playAudio(string asset)
        {
            this.playSFX(asset, "collectibles", 0);
        }

        public void reveal(bool revealOnly, float targetX, float targetY, float scaleTime, float moveTime)
        {
            this.hideFrontShowBack();
            this._scaleTime = scaleTime;
            this._moveTime = moveTime;
            this._targetX = targetX;
            // The payload is rebuilt on every reveal, so a listener receives the award config and
            // the revealOnly flag from this call.
            this._data = new Dictionary<string, object>();
            this._data.Add("award", this._award);
            this._data.Add("revealOnly", revealOnly);
            this._isRevealed = true;
            this._speedFactor = this._uiModel.speedFactor;
            // Normal speed plays one deal sound. Any other factor, such as the 0.5 set by
            // reveal-all mode, plays the other.
            if (this._uiModel.speedFactor == 1f)
            {
                this.playAudio("collectibles_card_deal_2");
            }
            else
            {
                this.playAudio("collectibles_card_deal_1");
            }
            // Squashes the back to zero width while its height grows by 1.2, so a scaleY of 1.2
            // becomes 1.44. The completion callback swaps in the front.
            this.backAnchor.element.displayObject.transform.DOScale(new Vector3(0f, this.backAnchor.element.scaleY * 1.2f), this._scaleTime).SetEase(Ease.InSine).OnComplete(new TweenCallback(this.onHideBackElementComplete));
            // Runs alongside the squash. The card moves to targetY in half the move time, then
            // onMoveUpComplete starts the second half.
            base.element.displayObject.transform.DOLocalMoveY(targetY, this._moveTime * 0.5f, false).SetEase(Ease.InOutCirc).OnComplete(new TweenCallback(this.onMoveUpComplete));
        }

        public void setupCollectiblesChanceCardView(CollectiblesCardConfig award, string slotId, CollectiblesUIConfigModel uiModel)
        {
            CollectiblesSlotUIConfig slotConfig = uiModel.getSlotConfig(slotId);
            this._uiModel = uiModel;
            this._award = award;
            this._isRevealed = false;
            // The front art is chosen by the award's card type, while the back art and its asset
            // pack come from the slot config.
            this._frontAsset = uiModel.getCardFrontAsset(award.cardType);
            this._backAsset = slotConfig.backAsset;
            this._library = slotConfig.assetPack;
            // Both child views are set up before this view's own setup. They are attached to the
            // anchors only later, in the initialized callback.
            ChanceCardFrontView anim = DisplayElementUtils.createView<ChanceCardFrontView>("ChanceCardFrontView", null, null, this);
            ChanceCardBackView view = DisplayElementUtils.createView<ChanceCardBackView>("ChanceCardBackView", null, null, this);
            anim.setupChanceCardFrontView(this._award, this._uiModel, this._frontAsset, this);
            view.setupChanceCardBackView(this._backAsset, this._library, this);
            base.setup("ChancePack", true);
            base.callWhenInitialized(new View.CallWhenInitializedDelegate(this.onCollectiblesChanceCardInitialized), new object[] { anim, view });
        }

        [Asset(name="_Components_ComponentChanceCard", library="collectibles", pack="collectibles")]
        public override DisplayElement element
        {
            get
            {
                return this._element;
            }
            set
            {
                this._element = value;
            }
        }
    }
}
