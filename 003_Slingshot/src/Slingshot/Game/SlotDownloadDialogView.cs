/*
 * Shows a slot's download-info dialog. setup takes the click payload, reads its "slotModel", and
 * builds asset references for the panel and the slot icon before calling base setup, so the assets
 * bound to those references can resolve. Once initialized, the dialog fills in the info text,
 * embeds the icon and a SlotMainGameView preview, wires the close and download buttons to events,
 * and hides the loading overlay. A static flag records whether a dialog is open: it is set on
 * initialize and cleared on close.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class SlotDownloadDialogView : UIDialogView, IViewBlocksAndroidBackButton, IViewBlocksAndroidBackButtonOptionally
	{
		public const string DOWNLOAD_NOW_CLICKED = "Download_Now_Clicked";

		public const string SLOT_INFO_TEXT_SUFFIX = "_infoText";

		/// <summary>
		/// Event fired when button with "CloseButton" type in asset is pressed
		/// </summary>
		public const string CLOSE_BUTTON_PRESS = "CloseButtonPress";

		/// <summary>
		/// Name of the pack where this dialog is located
		/// </summary>
		public const string DIALOG_PACK = "slotInfo_UI";

		/// <summary>
		/// Assigned in setup before base setup runs; element is resolved through it.
		/// </summary>
		public IAssetReference contentRef;

		public IAssetReference iconRef;

		[Asset(parent = "element", name = "btnClose")]
		public UIButton btnClose {
			get;
			set;
		}

		[Asset(parent = "element", name = "txtInfo")]
		public TextView textInfo {
			get;
			set;
		}

		[Asset(parent = "element", name = "anchorGameMain")]
		public AnchorView anchorGameMain;

		[Asset(parent = "element", name = "btnDownload")]
		public UIButton btnDownload {
			get;
			set;
		}

		[Asset(parent = "element", name = "anchorSlotIcon")]
		public AnchorView anchorSlotIcon;

		[Asset (reference="contentRef")]
		public override DisplayElement element {
			get {
				return this._element;
			}
			set {
				this._element = value;
			}
		}

		[Asset(reference = "iconRef")]
		public View _slotIcon {
			get;
			set;
		}

		[Asset(parent = "element", name = "rays")]
		public IDisplayElement _rays;

		private SlotModel _model;

		private Dictionary<string, object> _data;

		private bool _isBackButtonBlocked;

		private static bool _isAnInstanceInitialized = false;

		public static bool isInstanceAvailable {
			get { return _isAnInstanceInitialized; }
		}

		/// <summary>
		/// Expects data to hold a SlotModel under "slotModel"; any other value gives a null _model,
		/// and reading its id throws.
		/// </summary>
		public void setup(Dictionary<string, object> data, bool isFullScreen) {
			_data = data;
			_model = data ["slotModel"] as SlotModel;
			contentRef = new AssetReference (DIALOG_PACK, "PanelDownloadInfo", DIALOG_PACK);
			iconRef = new AssetReference ("slotgame_icons", String.Concat("_SlotsIcons_", _model.id), "slotgame_icons");
			base.setup (_model.id, isFullScreen);
		}

		protected override void onInitialize() {
			base.onInitialize ();
			// The text is the slot id plus the suffix, so slot "x" gets "x_infoText".
			this.textInfo.text = _model.id + SlotDownloadDialogView.SLOT_INFO_TEXT_SUFFIX;
			this.anchorSlotIcon.setView(this._slotIcon, true);
			SlotMainGameView gameView = DisplayElementUtils.createView<SlotMainGameView> ("emptyView");
			gameView.init (_model.suiteId, _model.id);
			this.anchorGameMain.setView(gameView, true);
			this.btnClose.setClickEvent (CLOSE_BUTTON_PRESS, null);
			btnDownload.textLocalizationEnabled = false;
			this.btnDownload.labelText = TextLocalizer.current.getText ("label_download");
			// The download click carries the same payload dictionary that opened the dialog,
			// including its "slotModel" entry.
			this.btnDownload.setClickEvent (DOWNLOAD_NOW_CLICKED, _data);
			this._rays.playDisplayState ("idle");
			// Static, so it reflects whichever dialog instance initialized or closed last.
			SlotDownloadDialogView._isAnInstanceInitialized = true;
			LoadingOverlay.hide ();

		}

		protected override void onClosed() {
			_isAnInstanceInitialized = false;
			base.onClosed();
		}

		/// <summary>
		/// SlotIconView sets this to false when it closes the dialog on download progress or on
		/// error.
		/// </summary>
		public bool isBackButtonBlocked {
			get { return _isBackButtonBlocked; }
			set { _isBackButtonBlocked = value; }
		}
	}
}
