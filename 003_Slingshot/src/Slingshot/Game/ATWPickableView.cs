/*
 * A single pick button in the picker grid. It moves through intro, looping idle, optional
 * anticipation, a one-time reveal and a reset. It also owns the revealed-item view, which plays
 * the matching outcome animation. setup must run first; it stores the intro delay and creates
 * resetSignal. onInitialize then schedules the intro and builds the animation groups.
 * assignItemView must be called before any reveal method, because each of them uses the item view
 * directly. _revealed stops most paths from revealing twice, and reset clears it, returns to idle
 * and dispatches resetSignal.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using DG.Tweening;
using Slingshot.Game;
using strange.extensions.signal.impl;
using Torlador.Assets;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class ATWPickableView : UILayoutEntry
    {
        public IAssetReference assetRef;

        [Asset(parent = "element", name = "button_idle")]
        public UIButton buttonIdle;

        [Asset(parent = "element", name = "button_intro")]
        public IDisplayElement intro_animation;

        /// <summary>
        /// Marked optional, but onInitialize sets up states on it without a null check, so a layout
        /// without "tweenable" cannot initialize.
        /// </summary>
        [Asset(parent = "element", name = "tweenable", optional = "true")]
        public IDisplayElement tweenContainer;
        
        [Asset(parent = "element", name = "button_anticipation")]
        public UIButton buttonAnticipation;

        [Asset(parent = "element", name = "button_select")]
        public IDisplayElement reveal_animation;

        [Asset(parent = "reveal_animation", name = "tweenable", optional = "true")]
        public IDisplayElement reveal_tween; 
        /// <summary>
        /// Each group wraps the animated children of one button part. They are built in
        /// onInitialize, after the asset parts are bound.
        /// </summary>
        private ATWPickableAnimation _reveal_animation;
        private ATWPickableAnimation _idle_animation;
        private ATWPickableAnimation _anticipation_animation;

        [Asset(parent = "element", name = "pickItem")]
        public IDisplayElement reset_animation;

        private ATWRevealedItemContainerView _pickableItemView;

        /// <summary>
        /// True from the first reveal until reset. It decides whether later match or lose calls
        /// reveal the item or only animate it.
        /// </summary>
        private bool _revealed;
        /// <summary>
        /// The stored _x and _y are the offset that shuffle moves the item back to.
        /// </summary>
        private float _introDelay; 
        private float _x;
        private float _y;

        public Signal<ATWPickableView> resetSignal;

        public ATWPickableView() : base()
        {
        }

        [Asset(reference = "assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(string pack, float introDelay)
        {
            assetRef = new AssetReference(pack, "PickItemAnims", pack);
            _introDelay = introDelay;
            // The signal is created before base.setup, so it already exists when listeners
            // subscribe and when reset dispatches it.
            resetSignal = new Signal<ATWPickableView>();
            base.setup("ATWPickableView", false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // The intro starts _introDelay after loading. Giving different items different delays
            // staggers the grid's intro.
            TimerPlus.startAlarm(_introDelay, playIntro);

            buttonIdle.disableOnClick = true;
            buttonAnticipation.disableOnClick = true;
            _reveal_animation = new ATWPickableAnimation(reveal_animation, null);
            _idle_animation = new ATWPickableAnimation(buttonIdle.element, null);
            _anticipation_animation = new ATWPickableAnimation(buttonAnticipation.element, null);

            // Every tween state used by the play and reset methods is registered here.
            tweenContainer.setUpDisplayState("button_intro");
            tweenContainer.setUpDisplayState("button_idle");
            tweenContainer.setUpDisplayState("button_anticipation");
            tweenContainer.setUpDisplayState("button_select");
            tweenContainer.setUpDisplayState("expose");
            tweenContainer.setUpDisplayState("reset");
        }
       
        public void disableButton()
        {
            buttonIdle.enabled = false;
            buttonAnticipation.enabled = false;
        }

        public void enableButton()
        {
            buttonIdle.enabled = true;
            buttonAnticipation.enabled = true;
        }

        private void playIntro()
        {
            tweenContainer.playDisplayState("button_intro", onPreButtonAnimationComplete);
        }

        private void onPreButtonAnimationComplete(IDisplayElement element)
        {
            playButton();
        }

        /// <summary>
        /// Completion callback for the "reset" state. It returns to the idle loop and then tells
        /// listeners the item is ready again.
        /// </summary>
        private void onPlayButtonAnimationComplete(IDisplayElement element)
        {
            playButton();
            resetSignal.Dispatch(this);
        }

        private void playButton()
        {
            // The -1 repeat count is passed to both idle animations.
            tweenContainer.playDisplayState("button_idle", null, -1);
            _idle_animation.playDisplayState("anim", null, -1);
        }

        public void playButtonAnticipation()
        {
            // Anticipation is skipped on revealed items, which keep their revealed look.
            if (!_revealed)
            {
                tweenContainer.playDisplayState("button_anticipation", null, -1);
                _anticipation_animation.playDisplayState("anim", null, -1);
            }
        }

        private void playReveal()
        {
            // The reveal group plays with repeat count 0. When the group's barrier completes, the
            // reveal element is hidden.
            _reveal_animation.playDisplayState("anim", hideAfterReveal, 0);
        }

        private void hideAfterReveal(IEvent payload)
        {
            reveal_animation.visible = false;
        }

        /// <summary>
        /// Unlike playMatch, playLose and performReveal, this does not check _revealed first.
        /// playSelect and playNegative work the same way.
        /// </summary>
        public void playPositive()
        {
            _revealed = true;

            tweenContainer.playDisplayState("button_select");
            // The outcome animation is passed as the item's select callback, so it runs after the
            // select animation.
            _pickableItemView.playSelect(_pickableItemView.playPositive);
            playReveal();
        }

        public void playSelect()
        {
            _revealed = true;
            tweenContainer.playDisplayState("button_select");
            _pickableItemView.playSelect(null);
            playReveal();
        }

        public void playMatch(bool force = false)
        {
            // An unrevealed item shows a match only when force is true; otherwise the call does
            // nothing. A revealed item just plays the match animation on its already-shown item.
            if (!_revealed)
            {
                if (force)
                {
                    _revealed = true;
                    tweenContainer.playDisplayState("button_select");
                    _pickableItemView.playSelect(_pickableItemView.playMatch);
                    playReveal();
                }
            }
            else
            {
                _pickableItemView.playMatch(null);
            }
        }

        public void playNegative()
        {
            _revealed = true;
            tweenContainer.playDisplayState("button_select");
            _pickableItemView.playSelect(_pickableItemView.playNegative);
            playReveal();
        }

        public void playLose()
        {
            if (!_revealed)
            {
                _revealed = true;
                tweenContainer.playDisplayState("button_select");
                _pickableItemView.playSelect(_pickableItemView.playLose);
                playReveal(); 
            }
            else
            {
                _pickableItemView.playLose(null);
            }
        }

        /// <summary>
        /// Only runs when the item sits in a parent view, which is cast to UIGridView. It slides to
        /// the local origin over 0.5, then moveBack returns it to the saved offset.
        /// </summary>
        public void shuffle()
        {
            if (parentView != null)
            {
                UIGridView grid = parentView as UIGridView;
                Vector2 center = grid.layoutBounds.center;
                // The offset is saved from the element's position relative to the grid center. x
                // subtracts center.x while y adds center.y.
                _x = element.x - center.x;
                _y = element.y + center.y;
                element.displayObject.transform.DOLocalMove(new Vector3(0, 0f, 0), 0.5f).OnComplete(moveBack);
            }
        }

        private void moveBack()
        {
            // The buttons are re-enabled only when the return move finishes, so callers are
            // expected to disable them for the shuffle.
            element.displayObject.transform.DOLocalMove(new Vector3(_x, _y, 0), 0.5f).OnComplete(enableButton);
        }

        public void assignItemView(ATWRevealedItemContainerView pickableItemView)
        {
            _pickableItemView = pickableItemView;
            // The item view is added as a child at index 0.
            addChildView(pickableItemView, 0, true);
        }

        /// <summary>
        /// Setting the click events is deferred until after loading, because the buttons are
        /// asset-bound and may not exist yet.
        /// </summary>
        public void assignIndex(int i)
        {
            callWhenInitialized(assignIndexInternal, i);
        }

        private void assignIndexInternal(object[] args)
        {
            int index = (int)args[0];
            // Both buttons send the same event with the same index and view, so a click in the
            // idle or the anticipation state is handled the same way.
            buttonIdle.setClickEvent("ATWPickerViewEvents_PickableClicked", new Dictionary<string, object>
            {
                { "index", index },
                { "pickableView", this }
            });
            buttonAnticipation.setClickEvent("ATWPickerViewEvents_PickableClicked", new Dictionary<string, object>
            {
                { "index", index },
                { "pickableView", this }
            });
        }

        /// <summary>
        /// Exposes an unpicked item, for example at the end of the round. It uses the "expose"
        /// tween and the item's expose animation instead of select. Items already revealed are left
        /// as they are.
        /// </summary>
        public void performReveal()
        {
            if (!_revealed)
            {
                _revealed = true;
                tweenContainer.playDisplayState("expose");
                playReveal();
                _pickableItemView.playExpose(null);
            }
        }

        public override float layoutHeight
        {
           get {return buttonIdle.layoutHeight; }
        }
        public override float layoutWidth
        {
           get {return buttonIdle.layoutWidth; }
        }
        public override Rect layoutBounds
        {
            get {
                // An empty Rect is returned until the idle button's element exists.
                if (buttonIdle.element != null)
                {
                    return buttonIdle.element.getBounds(buttonIdle.element);
                }
                return new Rect();
            }
        }
        public ATWRevealedItemContainerView pickableItemView
        {
            get{ return _pickableItemView; }
        }

        public void reset()
        {
            // Only a revealed item resets. Calling this again, or on an unpicked item, does
            // nothing, and so it does not dispatch resetSignal.
            if (_revealed)
            {
                _revealed = false;
                _pickableItemView.reset();
                tweenContainer.playDisplayState("reset", onPlayButtonAnimationComplete);
            }
        }
    }
}
