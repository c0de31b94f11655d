/*
 * Base popup that celebrates a win. It loads its content from contentRef, with an optional intro
 * animation, a looping light, a multiplier badge chosen by name, a flipbook that plays an intro
 * and then a loop, and a coin meter that rolls up to an amount. Once initialized, it drives the
 * supplied ActionQueue from the server tick every frame, and any touch raises CLICKED. Callers
 * poll isDone, which becomes true on intro completion (subclasses may redirect this), on
 * forceFinish, or on outro completion, and reads false while no element is assigned.
 */
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
    public class WinCyclerPopup : UIDialogView, IClickHandler, IViewBlocksAndroidBackButton
    {
        public const string CLICKED = "WinCyclerPopup_CLICKED";

        public Torlador.Assets.AssetReference contentRef;

        private bool _isDone;
        private IDisplayElement _multiplierContainer;
        private bool _initialized = false;
        private string _flipbookName = string.Empty;

        private IAnimatedDisplayElement _flipbook;

        private double _amount;
        private CoinTextMeterView _textMeter;

        private ActionQueue _actionQueue = null;
        private bool _animated = false;
        private string _multiplierName;

        /// <summary>
        /// Used both as the intro playback speed and as the coin meter's rolling speed; it stays 0
        /// unless animSpeed is set.
        /// </summary>
        protected float _animSpeed;

        /// <summary>
        /// Empty IClickHandler implementation; clicks are raised through the parameterless onClick
        /// instead.
        /// </summary>
        public void onClick(IEvent mouseEvent)
        {
        }

        [Asset(reference = "contentRef")]
        override public DisplayElement element
        {
            get { return _element; }

            set { _element = value; }

        }

        [Asset(parent = "element", name = "light", optional = "true")]
        public DisplayElement _lightContainer { get; set; }

        public virtual void setup(Torlador.Assets.AssetReference contentRef, ActionQueue actionQueue, bool animated, uint multiplier = 0, string name = null, bool isFullScreen = false)
        {
            this.contentRef = contentRef;
            _animated = animated;
            _element = element;
            _actionQueue = actionQueue;
            if (multiplier > 0)
            {
                // A multiplier of 3 selects the child named "multiplier3x". A multiplier of 0
                // leaves _multiplierName null, so no badge is changed.
                _multiplierName = "multiplier" + multiplier + "x";
            }
            base.setup(name, isFullScreen);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // Marks the view ready, so Update starts ticking the action queue.
            _initialized = true;

            if (_animated)
            {
                element.setUpDisplayState("intro");
            }
            if (_lightContainer != null)
            {
                _lightContainer.setUpDisplayState("anim");
            }
            if (_multiplierName != null)
            {
                _multiplierContainer = element.getChildElementByName("multiplier", true);

                if (_multiplierContainer != null)
                {
                    // Hides every badge in the "multiplier" container, then shows only the one
                    // that matches the multiplier.
                    for (int i = 0; i < _multiplierContainer.numChildren; i++)
                    {
                        _multiplierContainer.getChildElementAt(i).visible = false;
                    }

                    _multiplierContainer.getChildElementByName(_multiplierName, true).visible = true;
                }
            }

        }

        public override void Update()
        {
            // The queue is ticked only after initialization, and only if one was supplied.
            if (_initialized && _actionQueue != null)
            {
                _actionQueue.onTick((uint)Singleton<ServerTime>.Instance.getTick());
            }

            // Fires on every frame while a touch is held, not once per tap.
            if (Input.touchCount > 0)
            {
                onClick();
            }
        }

        public void onClick()
        {
            triggerEvent(CLICKED, null, false, true);
        }

        public virtual void animateIntro()
        {
            // Skips the intro on a disposed or inactive element; in that case the intro does not
            // lead to onIntroComplete.
            if (!element.isDisposed && element.isActiveAndEnabled)
			{
                element.playDisplayState("intro", onIntroComplete , 1, _animSpeed);
			}

            if (_flipbookName != string.Empty)
            {
                _flipbook = element.getChildElementByName(_flipbookName, true) as IAnimatedDisplayElement;

                if(_flipbook != null)
                {
                    // The listener is attached before the one-shot intro starts, so the intro's
                    // completion switches the flipbook to the loop.
                    _flipbook.signalAnimationCompleted.AddListener(playFlipbookLoop);
                    _flipbook.startAnimation("intro", 0, null, 1f);
                }
            }

            if (_lightContainer != null)
            {
                _lightContainer.playDisplayState("anim", null, -1, 1f);
            }
        }

        private void playFlipbookLoop(IAnimatedDisplayElement element)
        {
            // Removed at once, so only the intro's completion starts the loop.
            _flipbook.signalAnimationCompleted.RemoveListener(playFlipbookLoop);

            (element as AnimatedDisplayElement).StartCoroutine(onFlipbookPlayed());
        }

        private IEnumerator onFlipbookPlayed()
        {
            // Waits for the end of the frame and then checks isDisposed before starting the loop,
            // because the popup may be disposed in between. The loop starts with -1, the same
            // value the other ongoing animations here use.
            yield return new WaitForEndOfFrame();
            
            if(!isDisposed)
            {
                _flipbook.startAnimation("loop", -1, null, 1f);
            }
        }

        protected virtual void onIntroComplete(IDisplayElement element)
        {
            _isDone = true;
        }

        public virtual void setAmountText(string labelElementName, double amount)
        {
            if (element.isDisposed)
            {
                return;
            }

            ITextDisplayElement textAmount = element.getTextChildElementByName(labelElementName, true);

            if (textAmount == null)
            {
                return;
            }

            // The meter is created once, on the first label found, and stays hidden until
            // animateAmount. Later calls reuse it even when they pass a different label name.
            if (_textMeter == null)
            {
                _textMeter = DisplayElementUtils.createView<CoinTextMeterView>(string.Empty, (textAmount as DisplayElement).gameObject, typeof(TextElement), null);
                _textMeter.setup("WinCyclerCoinTextMeterView", false);
                _textMeter.hide();
            }

            _amount = amount;
            // Each call stores the amount and starts its own 1000f alarm; each alarm rolls to
            // whatever _amount holds when it fires.
            TimerPlus.startAlarm(1000f, animateAmount);
        }

        private void animateAmount()
        {
            if (!this.isDisposed)
            {
                _textMeter.rollingSpeed = _animSpeed;
                // Resets the meter to "0" before rolling, so every amount counts up from zero.
                _textMeter.text = "0";
                _textMeter.show();
                _textMeter.setNextValue(_amount, 1d);
            }
        }

        public void setupTextView(string labelElementName)
        {
            ITextDisplayElement textAmount = element.getTextChildElementByName(labelElementName, true);

            if (textAmount == null)
            {
                return;
            }

            TextView textView = DisplayElementUtils.createView<TextView>(string.Empty, (textAmount as DisplayElement).gameObject, typeof(TextElement), null);
            textView.setup(null, false);

            // Unlike the coin meter, this view is added as a child view.
            addChildView(textView, -1, false);
        }

        protected void onOutroComplete(IDisplayElement  element)
        {
            _isDone = true;
        }

        public void forceFinish()
        {
            _isDone = true;
        }

        public bool isDone
        {
            get
            {
                if (isElementAssigned(true))
                {
                    return _isDone;
                }
                return false;
            }
        }

        public float animSpeed
        {
            set { _animSpeed = value; }
        }

        public string flipbookName
        {
            set { _flipbookName = value; }
        }

        public override void Dispose(bool calledFromOnDestroy = false)
        {
            // The coin meter from setAmountText is disposed here before the base; the isDisposed
            // check makes repeated calls do nothing.
            if(!isDisposed)
            {
                if(_textMeter != null)
                {
                    _textMeter.Dispose(calledFromOnDestroy);
                }

                base.Dispose(calledFromOnDestroy);
            }
        }
    }
}
