/*
 * Builds the settings dialog panel. It picks an iOS, Amazon or default asset panel by build
 * platform, turns the share-usage and optional notification buttons into toggles, and attaches a
 * Facebook button and a lazily created Google login button. The mediator later sets the real
 * toggle states and decides whether the Google button is shown.
 */
using UnityEngine;
using System;
using Slingshot.Display;
using Slingshot.Social;
using Slingshot.Assets;
using Slingshot.Core;
using Torlador.Assets;

namespace Slingshot.Game {
	class SettingsDialogView : UIDialogView {
		private FacebookButtonView _facebookHudButton;
		private LoginButtonView _googleButtonView;

		private const string PACK = "options";
		private const string GOOGLEPLAY_PANEL_REF = "PanelSettings";
		private const string AMAZON_PANEL_REF = "PanelSettingsAmazon";
		private const string iOS_PANEL_REF = "PanelSettingsIOS";

		public new const string NAME = "SettingsDialogView";
		public const string CLOSE_BUTTON_HIT = "SettingsDialogView_CloseButtonHit";
		public const string SHARE_USAGE_BUTTON_HIT = "SettingsDialogView_ShareUsageButtonHit";
		public const string NOTIFICATION_BUTTON_HIT = "SettingsDialogView_notificationBtnHit";

		/// <summary>
		/// The reference is read from the assetReference field, which setup fills in before calling
		/// base.setup.
		/// </summary>
		[Asset(reference = "assetReference")]
		override public DisplayElement element {
			get {
				return _element;
			}
			set {
				_element = value;
			}
		}

		// close button
		[Asset(parent = "element", name = "btnClose")]
		public UIButton closeBtn { get; set; }

		// title
		[Asset(parent = "element", name = "txtTitle")]
		public TextView titleText { get; set; }

		// facebook
		[Asset(parent = "element", name = "componentFacebook")]
		public IDisplayElement _facebookButtonContainer { get; set; }

		// google
		[Asset(parent = "element", name = "componentGoogle", optional = "true")]
		public IDisplayElement googleButtonContainer { get; set; }

		// share usage
		[Asset(parent = "element", name = "btnShareUsage")]
		public UIButton shareUsageBtn { get; set; }

		//notification
		[Asset(parent = "element", name = "btnNotification", optional = "true")]
		public UIButton notificationBtn { get; set; }

		[Asset(parent = "element", name = "txtInfo")]
		public TextView infoText { get; set; }

		/// <summary>
		/// Assigned in setup according to the platform; the element's Asset attribute depends on
		/// it.
		/// </summary>
		public IAssetReference assetReference;

		public override void setup(String name = null, bool isFullScreen = false) {
			// The iOS check comes before the Kindle check, so a build flagged as both uses the iOS
			// panel.
			if (BuildGlobalProperties.isIOS) {
				assetReference = new AssetReference(PACK, iOS_PANEL_REF, PACK);
			} else if (BuildGlobalProperties.isKindle) {
				assetReference = new AssetReference(PACK, AMAZON_PANEL_REF, PACK);
			} else {
				assetReference = new AssetReference(PACK, GOOGLEPLAY_PANEL_REF, PACK);
			}
			
			base.setup(name, isFullScreen);
		}

		protected override void onInitialize() {
			base.onInitialize();

			shareUsageBtn.SetAsToggleButton();
			// Starts OFF; SettingsDialogMediator.loadConfig then sets the stored state.
			shareUsageBtn.changeToggleState(UIToggleButtonState.OFF);
			shareUsageBtn.setClickEvent(SHARE_USAGE_BUTTON_HIT);

			if(notificationBtn != null) {
				notificationBtn.SetAsToggleButton();
				// The initial state comes from the device push setting rather than the model.
				notificationBtn.changeToggleState(UAirship.IsPushEnabled() ? UIToggleButtonState.ON : UIToggleButtonState.OFF);
				notificationBtn.setClickEvent(NOTIFICATION_BUTTON_HIT);
			}

			_facebookHudButton = DisplayElementUtils.createViewFromElement<FacebookButtonView>(_facebookButtonContainer);
			// Created in disconnect mode, and without hiding it, as a child of this dialog.
			_facebookHudButton.setup(FacebookButtonMode.DISCONNECT_MODE, false);
			addChildView(_facebookHudButton);	

			if(googleButtonContainer != null) {
				// Kept hidden until enableGoogleButton is called, so the empty container is not
				// visible on panels that include it.
				googleButtonContainer.visible = false;
			}

			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
		}

		/// <summary>
		/// Does nothing on panels without the optional Google container. The first call creates and
		/// adds the login view; later calls only show the existing view.
		/// </summary>
		public void enableGoogleButton() {
			if(googleButtonContainer == null) {
				return;
			}

			if(_googleButtonView == null) {
				googleButtonContainer.visible = true;
				_googleButtonView = DisplayElementUtils.createViewFromElement<LoginButtonView>(googleButtonContainer);
				_googleButtonView.setup(LoginEndpointType.GOOGLE);
				addChildView(_googleButtonView);
			} else {
				_googleButtonView.show();
			}
		}

		/// <summary>
		/// Hides the button only if it was ever created; otherwise the container stays hidden from
		/// onInitialize.
		/// </summary>
		public void disableGoogleButton() {
			if(_googleButtonView != null) {
				_googleButtonView.hide();
			}
		}
	}
}
