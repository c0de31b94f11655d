/*
 * Welcome dialog for a slot. It shows title and body text built from a prefix, the slot icon, a
 * preview of the slot's main view, and close and continue buttons that both raise the same close
 * event. setup stores the model and text prefix, sets the asset references read by the Asset
 * attributes and starts initialisation. The Android back button is reported as blocked from setup
 * until the dialog is placed in front.
 */
namespace Slingshot.Game
{
	using UnityEngine;
	using Slingshot.Display;
	using Slingshot.Assets;
	using Torlador.Assets;
	using Asset = global::Asset;

	public class SlotWelcomeDialogView : UIDialogView, IViewBlocksAndroidBackButton, IViewBlocksAndroidBackButtonOptionally
	{
		public const string SLOT_INFO_TEXT_SUFFIX = "_infoText";
		public const string CLOSE_BUTTON_PRESS = "CloseButtonPress";
		public const string DIALOG_PACK = "slotInfo_UI";

		public IAssetReference contentRef;
		public IAssetReference iconRef;

		[Asset(reference = "contentRef")]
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

		[Asset(parent = "element", name = "labelWelcome")]
		public TextView textTitle
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "labelSubText")]
		public TextView textBody
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "btnClose")]
		public UIButton btnClose
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "btnContinue")]
		public UIButton btnContinue
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "txtInfo")]
		public TextView textInfo
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "anchorGameMain")]
		public AnchorView anchorGameMain;

		[Asset(parent = "element", name = "anchorSlotIcon")]
		public AnchorView anchorSlotIcon;

		[Asset(parent = "element", name = "rays")]
		public IDisplayElement _rays;

		[Asset(reference = "iconRef")]
		public View _slotIcon
		{
			get;
			set;
		}

		private SlotModel _model = null;
		private string _text = null;
		/// <summary>
		/// Read through isBackButtonBlocked; it is true from setup until onPlacedInFront.
		/// </summary>
		private bool _isBackButtonBlocked;

		public bool isBackButtonBlocked{
			get{ return _isBackButtonBlocked;}
			set{ _isBackButtonBlocked = value;}
		}

		public void setup(SlotModel model, string text, bool isFullScreen)
		{
			_text = text;
			_model = model;
			// Blocking is reported from setup onward. The references below are set before
			// base.setup because the Asset attributes read them.
			_isBackButtonBlocked = true;
			contentRef = new AssetReference(DIALOG_PACK, "PanelWelcome", DIALOG_PACK);
			iconRef = new AssetReference("slotgame_icons", "_SlotsIcons_" + _model.id, "slotgame_icons");
			base.setup(name, isFullScreen);//actual view initialization
		}

		protected override void onInitialize()
		{
			base.onInitialize();//do not remove this line
			this.btnClose.setClickEvent(CLOSE_BUTTON_PRESS);
			this.btnContinue.setClickEvent(CLOSE_BUTTON_PRESS);
			this.textInfo.text = _model.id + SLOT_INFO_TEXT_SUFFIX;
			// With text "abc", the title and body get "abc_title" and "abc_body".
			this.textTitle.text = _text + "_title";
			this.textBody.text = _text + "_body";
			this.anchorSlotIcon.setView(this._slotIcon);
			SlotMainGameView slotGameView = DisplayElementUtils.createView<SlotMainGameView>("emptyView");
			slotGameView.init(_model.suiteId, _model.id);
			this.anchorGameMain.setView(slotGameView);

			this._rays.playDisplayState("idle");
		}

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();
			// From here on, the dialog no longer reports the back button as blocked.
			_isBackButtonBlocked = false;
		}

	}
}
