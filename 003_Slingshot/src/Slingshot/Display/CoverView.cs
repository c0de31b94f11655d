/*
 * Overlays a full-screen black panel on a container view, with its opacity set through alpha, and
 * can report clicks on it. onInitialize creates the panel at screen size and gives it a shared
 * material copied from the Generic resource, blending One and OneMinusSrcAlpha. It then inserts
 * the panel as child 1. Alpha writes made before that point are ignored, and a zero alpha hides
 * the panel. The first click listener wraps the panel in a button, and each click on that button
 * dispatches a signal to all registered listeners.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Slingshot.Display
{
	public class CoverView : ContainerView
	{
		private ImageElement _coverElement;
		private UIButton _coverButton;
		private Signal _coverElementClicked = new Signal ();
		/// <summary>
		/// Shared by every cover instance and created once by initMaterial.
		/// </summary>
		private static Material _material = null;

		public CoverView ()
		{
		}

		private static void initMaterial()
		{
			// Unity's Object-to-bool conversion makes this return early only while a material
			// exists and has not been destroyed.
			if (_material)
				return;
			
			// Builds a new material from the loaded Generic one, so changing its blend modes
			// leaves the resource asset untouched.
			_material = new Material(Resources.Load<Material>("Materials/Generic"));
			_material.SetInt("_SrcBlendMode", (int)UnityEngine.Rendering.BlendMode.One);
			_material.SetInt("_DstBlendMode", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
		}

		public override void setup(string name = null, bool isInteractive = false)
		{
			// The default setup starts fully transparent, which hides the panel through the alpha
			// setter once the panel exists.
			setupCoverView (name, 0f);
		}

		public virtual void setupCoverView(string name = null, float alpha_ = 1f)
		{
			base.setup(name, true);
		    this.alpha = alpha_;
		}

		/// <summary>
		/// On initialzation of the Game object we need to
		/// setup the view with a Game Object (in this case a panel) and add it
		/// as child of the view.
		/// </summary>
		protected override void onInitialize()
		{
			base.onInitialize();

			_coverElement = DisplayGlobalContext.createFilledDisplayElement(Color.black, ScreenManager.width, ScreenManager.height);
			_coverElement.displayObject.transform.localPosition = new Vector3(0, 0, 0);
			_coverElement.width = ScreenManager.width;
			_coverElement.height = ScreenManager.height;

			initMaterial();
			_coverElement.image.material = _material;

			element.addChildAt(_coverElement, 1);
		}

		public float alpha
		{
			get
			{
				// Unlike the setter, this getter has no guard, so it needs onInitialize to have
				// created the panel.
				return _coverElement.image.color.a;
			}

			set
			{
				//when the view is not initialized yet then just ignore it.
				if (_coverElement != null && _coverElement.image != null && _coverElement.displayObject != null)
				{
					_coverElement.image.color = new Color(0, 0, 0, value);
					// Zero hides the element so it doesn't render, and any other value shows it;
					// for example, 0.5 gives a half-opaque black cover.
					_coverElement.visible = value != 0.0 ? true : false;
				}
			}
		}

		public void addCoverElementClickedListener(Action listener)
		{
			// The button is built only for the first listener, so later listeners share the same
			// click event.
			if(_coverButton == null)
			{
				_coverButton = DisplayElementUtils.createViewFromElement<UIButton>(_coverElement);
				_coverButton.setup("coverElement");
				_coverButton.setClickEvent("cover_click");
				_coverButton.addListener("cover_click", OnPointerClick);
			}

			_coverElementClicked.AddListener(listener);
		}

		/// <summary>
		/// Removing listeners leaves the button in place, and clicks then dispatch to whatever
		/// listeners remain.
		/// </summary>
		public void removeCoverElementClickedListener(Action listener)
		{
			_coverElementClicked.RemoveListener(listener);
		}

		public void OnPointerClick(IEvent evt)
		{
			_coverElementClicked.Dispatch();
		}
	}
}
