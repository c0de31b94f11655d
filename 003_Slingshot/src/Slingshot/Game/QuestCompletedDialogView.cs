/*
 * Quest-completed popup with a claim button and a close button. onInitialize prepares the intro
 * and outro states and hides the buttons. onPlacedInFront waits for initialization and plays the
 * intro, and the intro's completion calls enableButtons to attach CLAIM_BUTTON_PRESS and
 * CLOSE_BUTTON_PRESS and show the buttons. playOutro keeps an optional callback, and
 * onOutroComplete closes the dialog before invoking it.
 */
using UnityEngine;
using Slingshot.Display;
using System;
using Slingshot.Assets;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class QuestCompletedDialogView : UIDialogView, IViewBlocksAndroidBackButton {

		
		public const string NAME = "QuestCompletedDialogView";

		/// <summary>
		/// The buttons dispatch these once enableButtons has run. QuestCompletedDialogMediator
		/// sends both to the same outro handler.
		/// </summary>
		public const string CLAIM_BUTTON_PRESS = "QuestCompletedDialogView_ClaimButtonPress";
		private const string PANEL_NORMAL_NAME = "ScreenQuestCompleted";
		public const string CLOSE_BUTTON_PRESS = "QuestCompletedDialogView_CloseButtonPress";
		private const string QUEST_ICON_PACK = "questIcons";
		
		public IAssetReference assetReference;
		
		/// <summary>
		/// Bindings resolve by name along the parent chain element, then "position", then "panel".
		/// Every text, button and anchor here sits under panel.
		/// </summary>
		[Asset(parent = "element", name = "position")]
		public IDisplayElement transitionAnimElement;
		
		[Asset(parent = "transitionAnimElement", name = "panel")]
		public IDisplayElement panelAnimElement;
		
		[Asset(parent = "panelAnimElement", name = "labelTitle")]
		public TextView lableTitle;
		
		[Asset(parent = "panelAnimElement", name = "labelQuestName")]
		public TextView labelQuestName;

		/// <summary>
		/// labelCompleted is the one label this dialog has that the accepted and failed quest
		/// dialogs lack.
		/// </summary>
		[Asset(parent = "panelAnimElement", name = "labelCompleted")]
		public TextView labelCompleted;

		[Asset(parent = "panelAnimElement", name = "labelQuestDescription")]
		public TextView labelQuestDescription;
		
		[Asset(parent = "panelAnimElement", name = "labelRewards")]
		public TextView labelRewards;
		
		[Asset(parent = "panelAnimElement", name = "labelRewardsDescription")]
		public TextView labelRewardsDescription;
		
		[Asset(parent = "panelAnimElement", name = "labelRewardAmt")]
		public TextView labelRewardAmt;
		
		[Asset(parent = "panelAnimElement", name = "btnClaim")]
		public UIButton btnClaim;
		
		[Asset(parent = "panelAnimElement", name = "btnClose")]
		public UIButton btnClose;

		[Asset(parent = "panelAnimElement", name = "anchorIcon")]
		public AnchorView anchorIcon;
		
		[Asset(parent = "panelAnimElement", name = "anchorCurrency")]
		public AnchorView anchorCurrency;
		
		[Inject]
		public AssetManager _assetManager { get; set; }
		
		[Asset(reference = "assetReference")]
		public override DisplayElement element {
			get {
				return _element;
			}
			set {
				_element = value;
			}
		}

		private Action _onCloseCallback;

		/// <summary>
		/// Both buttons start hidden so they stay unclickable until the intro completes and
		/// enableButtons shows them again.
		/// </summary>
		protected override void onInitialize ()
		{
			base.onInitialize ();

			transitionAnimElement.setUpDisplayState("intro");
			transitionAnimElement.setUpDisplayState("outro");

			btnClaim.hide();
			btnClose.hide();
		}
		
		public void playIntro(){
			transitionAnimElement.playDisplayState("intro", onIntroComplete);
		}
		
		public void onIntroComplete(IDisplayElement element) {
			enableButtons();
		}

		/// <summary>
		/// The callback is stored before the outro starts because onOutroComplete reads the field.
		/// A later call made before completion overwrites it.
		/// </summary>
		public void playOutro(Action callback = null) {
			_onCloseCallback = callback;

			transitionAnimElement.playDisplayState("outro", onOutroComplete);
		}
		
		/// <summary>
		/// close runs first, so any callback sees the dialog already closed.
		/// </summary>
		public void onOutroComplete(IDisplayElement element) {
			close ();
			
			if(_onCloseCallback != null) {
				_onCloseCallback();
			}
		}
		
		/// <summary>
		/// The intro is deferred through callWhenInitialized so it never plays before onInitialize
		/// has prepared the display states.
		/// </summary>
		public override void onPlacedInFront() {
			base.onPlacedInFront ();
			callWhenInitialized (animateIn);
		}

		private void animateIn(params object[] args) {
			playIntro ();
		}

		public void enableButtons() {
			btnClaim.setClickEvent(CLAIM_BUTTON_PRESS, null);
			btnClaim.show();
			btnClose.setClickEvent(CLOSE_BUTTON_PRESS, null);
			btnClose.show();
		}

		private void showQuestIcon(IEvent event_) {
		}
		

	}
}
