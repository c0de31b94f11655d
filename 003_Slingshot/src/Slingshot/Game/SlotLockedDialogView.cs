/*
 * Dialog shown for a slot that is still locked. setup takes the slot model from the data
 * dictionary, points the content and icon references at their assets and starts view
 * initialisation. onInitialize then wires the close button and shows the icon, a preview of the
 * slot's main view and the unlock level. It also hides the loading overlay. A static flag records
 * whether such a dialog is initialised; it is set on init and cleared on close.
 */
namespace Slingshot.Game
{
	using UnityEngine;
	using System.Collections.Generic;
	using Slingshot.Core;
	using Slingshot.Display;
	using Slingshot.Assets;
	using Torlador.Assets;
	using Asset = global::Asset;

	public class SlotLockedDialogView : UIDialogView
	{
		public const string SLOT_INFO_TEXT_SUFFIX = "_infoText";
		public const string CLOSE_BUTTON_PRESS = "CloseButtonPress";
		public const string DIALOG_PACK = "slotInfo_UI";
		/// <summary>
		/// Static, so every instance shares it, and closing any one dialog clears it.
		/// </summary>
		private static bool _isAnInstanceInitialized = false;

		public Slingshot.Assets.IAssetReference contentRef;
		public Slingshot.Assets.IAssetReference iconRef;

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

		[Asset(parent = "element", name = "btnClose")]
		public UIButton btnClose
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

		[Asset(parent="element", name="rays")]
		public IDisplayElement _rays;

		[Asset(parent="element", name="labelLevelToUnlocked")]
		public TextView labelLevelToUnlocked
		{
			get;
			set;
		}

		[Asset(reference = "iconRef")]
		public View _slotIcon
		{
			get;
			set;
		}

		private uint _unlockAtLevel = 0;

		private Dictionary<string, object> _data = null;

		private SlotModel _model = null;

		public void setup(Dictionary<string, object> data, bool isFullScreen)
		{
			_data = data;
			// The data must contain "slotModel": a missing key throws, and a value that isn't a
			// SlotModel leaves _model null for the lines below.
			_model = _data["slotModel"] as SlotModel;
			// Both references are set before base.setup because the Asset attributes name these
			// fields as their sources. For slot id "wild" the icon asset is "_SlotsIcons_wild".
			contentRef = new Torlador.Assets.AssetReference(DIALOG_PACK, "PanelLockedInfo", DIALOG_PACK);
			iconRef = new AssetReference("slotgame_icons", "_SlotsIcons_" + _model.id, "slotgame_icons");
			base.setup(name, isFullScreen);//actual view initialization
		}

		protected override void onInitialize()
		{
			base.onInitialize();//do not remove this line
			this.btnClose.setClickEvent(CLOSE_BUTTON_PRESS);
			this.textInfo.text = _model.id + SLOT_INFO_TEXT_SUFFIX;
			this.anchorSlotIcon.setView(this._slotIcon);
			SlotMainGameView slotGameView = DisplayElementUtils.createView<SlotMainGameView>("emptyView");
			slotGameView.init(_model.suiteId, _model.id);
			this.anchorGameMain.setView(slotGameView);

			// Localization is turned off here because the text is already resolved; with
			// unlockAtLevel 12, the "level_number" parameter is "12".
			labelLevelToUnlocked.textLocalizationEnabled = false;
			labelLevelToUnlocked.text = TextLocalizer.current.getTextWithNamedParameters("unlocks_at_level", new Dictionary<string, string>(){
				{"level_number", _model.unlockAtLevel + "" }
			});

			this._rays.playDisplayState("idle");

			_isAnInstanceInitialized = true;

			LoadingOverlay.hide();
		}


		protected override void onClosed()
		{
			_isAnInstanceInitialized = false;
			base.onClosed();
		}
		
		public static bool isInstanceAvailable
		{
			get
			{
				return _isAnInstanceInitialized;
			}
		}
		


	}
}
