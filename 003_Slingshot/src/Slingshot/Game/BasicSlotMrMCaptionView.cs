/*
 * Shows a short text caption that pops in with a scale tween and later fades away by itself, with
 * its time on screen taken from the caption's length. onInitialize records the element's starting
 * scale and the label's y, then hides the view. showWithCaption sets the text, arms the
 * _durationMs countdown and scales the element in. Update subtracts each server tick from the
 * countdown and starts the fade-out when it reaches zero, and the fade's completion hides the view
 * and puts the label back at its recorded y. A positive _durationMs marks a caption as live, and
 * hide clears it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;

namespace Slingshot.Game
{
	public class BasicSlotMrMCaptionView : View
	{
        private const float TRANSITION_IN_DURATION = 0.25f;

        private float _initialScale;
        private float _initialY;
        /// <summary>
        /// Milliseconds left before the fade-out starts; zero or less means no countdown is
        /// running.
        /// </summary>
        private int _durationMs;

		public BasicSlotMrMCaptionView() : base() 
		{
		}

		[Asset(manual = "true")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent = "element", name = "label")]
        public TextView labelTextView { get; set; }

		override protected void onInitialize()
		{
			base.onInitialize();
            _initialScale = element.scaleX;
            _initialY = labelTextView.element.y;
			hide();
		}

		public override void Dispose(bool calledFromOnDestroy=false)
		{
			stopTween();
			base.Dispose(calledFromOnDestroy);
		}

		public void showWithCaption(string text)
		{
			labelTextView.text = text;
            labelTextView.element.y = _initialY;
            // The time is 100 ms per character plus the 250 ms pop-in, so "Hello" stays 5*100 +
            // 0.25*1000 = 750 ms before it fades.
            _durationMs = (int)(text.Length * 100 + TRANSITION_IN_DURATION * 1000);
			transitionIn();
		}

        public override void hide()
        {
            base.hide();
            _durationMs = 0;
        }

        private void transitionIn(IDisplayElement container=null)
        {
            element.alpha = 1f;
            // Scale starts at 0 so that DOScale grows the element from nothing to _initialScale,
            // with OutBack overshooting a little before it settles.
            element.scale = 0f;
            show();

            stopTween();
            element.displayObject.transform.DOScale(new Vector3(_initialScale, _initialScale, 1f), TRANSITION_IN_DURATION).SetEase(Ease.OutBack);
        }

        private void transitionOut()
        {
            stopTween();
            // Zeroing the countdown first keeps Update from calling transitionOut again while the
            // fade runs.
            _durationMs = 0;
            Graphic[] images = element.displayObject.GetComponentsInChildren<Graphic>();
            if (images != null)
            {
                for (int i = 0; i < images.Length; ++i)
                {
                    // Each child Graphic gets its own fade, and each fade's completion calls
                    // hideAndReadjust.
                    images[i].DOFade(0f, TRANSITION_IN_DURATION).SetEase(Ease.InSine).OnComplete(hideAndReadjust);
                }
            }
        }

        private void hideAndReadjust()
        {
            hide();
            labelTextView.element.y = _initialY;
        }

        private void stopTween()
        {
        }

        public override void Update()
        {
            if (_durationMs > 0)
            {
                _durationMs -= (int) ServerTime.Instance.getTick();
                if (_durationMs <= 0)
                {
                    transitionOut();
                }
            }
        }
	}
}
