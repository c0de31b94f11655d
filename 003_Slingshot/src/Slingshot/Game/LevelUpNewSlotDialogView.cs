/*
 * Dialog announcing a newly unlocked slot, showing the slot's icon, a preview of its main game and
 * an info text, with close, play and share buttons. SetIds must run before setup, because setup
 * builds the icon asset reference from the slot id and onInitialize uses both ids. The play and
 * share clicks carry a dictionary holding the slot id, which LevelUpNewSlotMediator reads when it
 * handles them.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Social;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class LevelUpNewSlotDialogView : UIDialogView, IPauseableDialogView
	{

		[Inject]
		public IFacebookService _facebookService { get; set; }

		[Asset(library = DIALOG_PACK, name = "PanelNewSlot", pack = DIALOG_PACK)]
		public override DisplayElement element
		{
			get
			{ 
				return _element;
			}
			set
			{ 
				_element = value;
			}
		}
		
		[Asset(parent = "element", name = "btnClose")]	public UIButton btnClose{ get; set; }
		[Asset(parent = "element", name = "txtInfo")]	public TextView textInfo{ get; set; }
		
		[Asset(parent = "element", name = "btnDownloadPlay")]	public UIButton playBtn;
		[Asset(parent = "element", name = "btnShare")]	        public UIButton shareBtn;
		[Asset(parent = "element", name = "anchorGameMain")]	public AnchorView anchorGameMain;
		[Asset(parent = "element", name = "anchorSlotIcon")]	public AnchorView anchorSlotIcon;
		[Asset(parent = "element", name = "labelTitle")]		public TextView labelTitle;
		
		[Asset(reference = "iconRef")]	    public View _slotIcon { get; set; }
		
		[Asset(parent = "element", name = "rays")] public IDisplayElement _rays;
		
		/// <summary>
		/// Built in setup, and resolved into _slotIcon through the reference named on that
		/// property.
		/// </summary>
		public IAssetReference iconRef;
		
		public const string SLOT_INFO_TEXT_SUFFIX = "_infoText";
		public const string CLOSE_BUTTON_PRESS = "CloseButtonPress";
		
		public const string DIALOG_PACK = "slotInfo_UI";
		
		private string _suiteId;
		private string _slotId;
		/// <summary>
		/// When false, onInitialize hides the play button and registers no click event on it.
		/// </summary>
		private bool _playButtonVisible;

		public LevelUpNewSlotDialogView()
		{

		}
		
		public void SetIds(string suiteId, string slotId, bool playButtonVisible)
		{
			_suiteId = suiteId;
			_slotId = slotId;
			_playButtonVisible = playButtonVisible;
		}

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();
			// The share button is disabled only when it shows the connect key and the Facebook
			// user is logged in or the session is incomplete. The mediator sets that key when the
			// user is not logged in.
			if (shareBtn.labelText.Equals("facebook_button_connect")) {
				if (_facebookService.isLoggedIn || (_facebookService as FacebookService).isSessionIncomplete()) {
					shareBtn.enabled = false;
				} else {
					shareBtn.enabled = true;
				}
			} else {
				shareBtn.enabled = true;
			}
		}

		public string slotId
		{
			get { return _slotId; }
		}
		
		public override void setup(string name = null, bool isFullscreen = false)
		{
			// For slot id "abc", the icon asset is "_SlotsIcons_abc" in the "slotgame_icons"
			// library and pack. It is assigned before base.setup runs.
			iconRef = new AssetReference("slotgame_icons", "_SlotsIcons_"+_slotId, "slotgame_icons");
			
			base.setup(name, isFullscreen);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();
			
			anchorSlotIcon.setView(_slotIcon, true);
			
			//Slot game
			SlotMainGameView gameView = DisplayElementUtils.createView<SlotMainGameView>();
			gameView.init(_suiteId, _slotId);
			anchorGameMain.setView(gameView, true);
			
			// The info text is the slot id with "_infoText" appended, for example "abc_infoText".
			textInfo.text = _slotId + SLOT_INFO_TEXT_SUFFIX;
			
			btnClose.setClickEvent(LevelUpNewSlotDialogViewEvents.CLOSE);

			Dictionary<string, object> _data = new Dictionary<string, object>();
			// The same dictionary is attached to both the play and the share clicks, so the
			// mediator can read "slotId" from either event.
			_data.Add("slotId", _slotId);

			if (_playButtonVisible)
			{
				playBtn.setClickEvent(LevelUpNewSlotDialogViewEvents.PLAY, _data);
			} else {
				playBtn.element.visible = false;
			}
			shareBtn.setClickEvent(LevelUpNewSlotDialogViewEvents.SHARE, _data);

			playBtn.labelVAlign = TextAnchor.MiddleCenter;
			shareBtn.labelVAlign = TextAnchor.MiddleCenter;
			labelTitle.setSingleLine(true);

			_rays.playDisplayState("idle",null,-1);
		}
	}
	
	/// <summary>
	/// Event names shared between this view's buttons and LevelUpNewSlotMediator. PLAY_PRESSED is
	/// dispatched by the mediator after it closes the dialog for play.
	/// </summary>
	public class LevelUpNewSlotDialogViewEvents
	{
		public const string CLOSE = "LevelUpNewSlotDialogEvents_CLOSE";
		public const string SHARE = "LevelUpNewSlotDialogEvents_SHARE";
		public const string PLAY = "LevelUpNewSlotDialogEvents_PLAY";
		public const string PLAY_PRESSED = "LevelUpNewSlotDialogEvents_PLAY_PRESSED";
	}
}
