/*
 * Plays one animation on an asset-supplied animated element and disposes itself when aborted, or
 * when asked to, once playback stops. setupEffectView stores the settings and then calls setup.
 * onInitialize adds the element as a child and starts it unless abort is set. Update then checks
 * each frame whether to Dispose.
 */
using Slingshot.Assets;
using Slingshot.Display;
using UnityEngine;

namespace Slingshot.Game
{
	public class EffectView : ContainerView
	{
		/// <summary>
		/// The Asset attribute names contentRef as its reference, which setupEffectView assigns
		/// before calling setup.
		/// </summary>
		[Asset(reference = "contentRef")]
		public IAnimatedDisplayElement animatedElement;

		private bool _disposeOnComplete;
		public bool disposeOnComplete { get { return _disposeOnComplete; } set { _disposeOnComplete = value; } }

		public IAssetReference contentRef;
		
		private string _animation;
		public string animation { get { return _animation; } set { _animation = value; } }

		private int _repeat;
		public int repeat { get { return _repeat; } set { _repeat = value; } }

		private bool _abort;
		public bool abort { get { return _abort; } set { _abort = value; } }

		private float _speed;
		public float speed { get { return _speed; } set { _speed = value; } }

		public void setupEffectView(bool disposeOnComplete, IAssetReference contentRef, string animation, int repeat, float speed)
		{
			this.disposeOnComplete = disposeOnComplete;
			this.contentRef = contentRef;
			this.animation = animation;
			this.repeat = repeat;
			this.speed = speed;
			// Passes the view's existing name property.
			setup(name);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			// If aborted before initialization, nothing is added or started, and the next Update
			// disposes the view.
			if (!abort)
			{
				element.addChild(animatedElement);
				start();
			}
		}
	
		public override void Update()
		{
			if (!isDisposed && isElementAssigned())
			{
				// With disposeOnComplete, a missing element also disposes the view.
				if (abort || (disposeOnComplete && (animatedElement == null || !animatedElement.isPlayingCurrentAnimation())))
				{
					Dispose();
				}
			}
		}

		public void start()
		{
			// An absent animation name starts nothing.
			if (animatedElement != null && animatedElement.hasAnimation(animation))
			{
				animatedElement.startAnimation(animation, repeat, null, speed);
			}
		}

		public void stop()
		{
			if (animatedElement != null)
			{
				animatedElement.stopCurrentAnimation();
			}
		}

		public void pause()
		{
			if (animatedElement != null)
			{
				animatedElement.pauseCurrentAnimation();
			}
		}
	}
}
