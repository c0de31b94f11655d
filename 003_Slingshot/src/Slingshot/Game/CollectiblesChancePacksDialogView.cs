/*
 * Displays the chance pack dialog: an active pack on one anchor, an on-deck pack on another, and
 * the card views dealt from an opened pack. The animation states on the pack container play at
 * rates tied to speedFactor, so uiConfig must be set before any of them run. The view reports
 * INTRO_COMPLETE after the dialog intro and PACK_READY after a rotation, and it calls
 * resetCompleteCallback when the reset state ends.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using System.Collections.Generic;
using Slingshot.Display;
using UnityEngine;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class CollectiblesChancePacksDialogView : UIDialogView
	{
		// States
		public const string STATE_INTRO = "intro";
		public const string STATE_IDLE = "idle";
		public const string STATE_REVEAL = "reveal";
		public const string STATE_OPENED = "opened";
		public const string STATE_RESET = "reset";
		public const string STATE_ROTATION = "rotation";
		
		// Events
		public const string INTRO_COMPLETE = "CollectiblesChancePacksDialogView_INTRO_COMPLETE";
		public const string CLOSE_BUTTON_CLICKED = "CollectiblesChancePacksDialogView_CLOSE";
		public const string OPEN_ALL_BUTTON_CLICKED = "CollectiblesChancePacksDialogView_OPEN_ALL";
		public const string PACK_READY = "CollectiblesChancePacksDialogView_PACK_READY";
		
		/// <summary>
		/// Base durations that are scaled by speedFactor for card animations; the mediator also
		/// multiplies them by 1000 for its alarms.
		/// </summary>
		public float CARDS_RESET_TIME = 0.2f;
		public float CARDS_ROTATE_TIME = 0.4f;
		
		[Asset(parent = "element", name = "btnClose")]
		public UIButton btnClose;
		
		[Asset(parent = "element", name = "btnOpenAll")]
		public UIButton btnOpenAll;
		
		[Asset(parent = "element", name = "txtInstructions")]
		public TextView instructionsTxt;
		
		[Asset(parent = "element", name = "animChancePack")]
		public IDisplayElement chancePackContainer;
		
		[Asset(parent = "chancePackContainer", name = "anchor1")]
		public AnchorView chancePackAnchor;
		
		[Asset(parent = "chancePackContainer", name = "anchor2")]
		public AnchorView onDeckAnchor;
		
		[Asset(parent = "chancePackContainer", name = "anchorCP")]
		public AnchorView targetAnchor;
		
		/// <summary>
		/// revealNextCard scans these cards in the order addCards made them.
		/// </summary>
		private List<CollectiblesChanceCardView> _cards;
		/// <summary>
		/// _pack sits on chancePackAnchor and _onDeckPack on onDeckAnchor, and rotatePacks moves
		/// the second into the first.
		/// </summary>
		private ChancePackView _pack;
		private ChancePackView _onDeckPack;
		private CollectiblesUIConfigModel _uiModel;
		
		/// <summary>
		/// Set where a revealed card lands; onInitialize scales it once by the height ratio, for
		/// example 40 × 1.5 = 60.
		/// </summary>
		private float _offsetY = 40;
		
		[Asset(library = "collectibles", name = "PositionChancePacks", pack = "collectibles")]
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

		[Inject]
		public MainViewManager _mainViewManager { get; set; }
		
		public void setupCollectiblesChancePacksDialogView()
		{
			setup("CollectiblesChancePacks", false);
		}
		
		/// <summary>
		/// Registers every state played later. The back-button blocker is built once here and
		/// reused by setBlockBackButton.
		/// </summary>
		protected override void onInitialize()
		{
			base.onInitialize();
			
			_cards = new List<CollectiblesChanceCardView>();
			
			element.setUpDisplayState(STATE_INTRO);
			element.setUpDisplayState("outro"); // UIDialogController requires the STATE_OUTRO, even though it isn't used.
			chancePackContainer.setUpDisplayState(STATE_INTRO);
			chancePackContainer.setUpDisplayState(STATE_IDLE);
			chancePackContainer.setUpDisplayState(STATE_REVEAL);
			chancePackContainer.setUpDisplayState(STATE_OPENED);
			chancePackContainer.setUpDisplayState(STATE_RESET);
			chancePackContainer.setUpDisplayState(STATE_ROTATION);

			_backButtonBlockerForAnimation = DisplayElementUtils.createView<CollectiblesChancePackAnimBackButtonBlockerView>("CollectiblesChancePackAnimBackButtonBlockerView");
			_backButtonBlockerForAnimation.setup();

			_mainViewManager.topHUDView.setButtonState(false,false,false,false);

			_offsetY = _offsetY * DisplayGlobalContext.heightAspectRatio;
		}
		
		public override void onPlacedInFront()
		{
			base.onPlacedInFront();
			
			playAudio("collectibles_screen_init");
			element.playDisplayState(STATE_INTRO,  onIntroPlayed);
		}
		
		private void onIntroPlayed(IDisplayElement element)
		{
			triggerEvent(INTRO_COMPLETE, null, false, true);
		}

		private bool _closeButtonHit;
		/// <summary>
		/// Marks the dialog as closing so startIntro does nothing afterwards, then disables every
		/// child button and disposes the cards.
		/// </summary>
		public override void close()
		{
			_closeButtonHit = true;
			List<UIButton> btns = this.findAllChildViews<UIButton>();
			if (btns != null && btns.Count > 0) {
				for (int i = 0; i < btns.Count; ++i)
				{
					btns[i].enabled = false;
				}
			}
			removeCardsImmediate();
			base.close();
		}
		
		public ChancePackView addChancePack(string foil, string library)
		{
			_pack = DisplayElementUtils.createView<ChancePackView>("ChancePackView");
			
			_pack.setUpChancePackView(foil, library);
			
			// Only the active pack gets a click listener; the on-deck pack receives one when
			// rotatePacks promotes it.
			_pack.setClickListener();
			
			chancePackAnchor.addChildView(_pack);
			
			return _pack;
		}
		
		public ChancePackView addOnDeckChancePack(string foil, string library)
		{
			_onDeckPack = DisplayElementUtils.createView<ChancePackView>("ChancePackView");
			
			_onDeckPack.setUpChancePackView(foil, library);
			
			onDeckAnchor.addChildView(_onDeckPack);
			
			return _onDeckPack;
		}
		
		public void setText(uint numPacks)
		{
			Dictionary<string, string> substitutions = new Dictionary<string, string>();
			substitutions.Add("num_packs", numPacks.ToString());
			instructionsTxt.replaceTextParameters(substitutions);
		}
		
		/// <summary>
		/// Each card goes in at child index 0, below the existing elements, and stays hidden until
		/// it is revealed.
		/// </summary>
		public void addCards(List<CollectiblesCardConfig> awards, string slotId, CollectiblesUIConfigModel uiModel)
		{
			int nextCard = 0;
			foreach (CollectiblesCardConfig card in awards)
			{
				CollectiblesChanceCardView chanceCard =DisplayElementUtils.createView<CollectiblesChanceCardView>("CollectiblesChanceCardView"); 
				chanceCard.setupCollectiblesChanceCardView(card, slotId, uiModel);
				
				(chancePackContainer as DisplayElement).addChildAt(chanceCard.element, 0);
				_cards.Add(chanceCard);
				chanceCard.element.visible = false;
				nextCard++;
			}
		}
		
		/// <summary>
		/// Starts the first unrevealed card toward the target anchor, raised by _offsetY, and calls
		/// makeRoom on every revealed card. With three cards where card 0 is revealed, card 0 makes
		/// room, card 1 starts its reveal and card 2 is left alone.
		/// </summary>
		public void revealNextCard()
		{
			Boolean revealed = true;
			for (int i = 0; i < _cards.Count; ++i)
			{
				// Find the next one to reveal
				if (_cards[i].isRevealed() == false)
				{
					if (revealed == true)
					{
						_cards[i].element.visible = true;
						_cards[i].bringToFront();
						_cards[i].reveal(false, targetAnchor.element.position.x, targetAnchor.element.position.y + _offsetY, CARDS_RESET_TIME * _uiModel.speedFactor, CARDS_ROTATE_TIME * _uiModel.speedFactor);
						revealed = false;
					}
				}
				// Shift up the ones that have already been revealed
				else
				{
					_cards[i].makeRoom();
				}
			}
		}
		
		/// <summary>
		/// Also replaces the list, which removeCardsImmediate only empties.
		/// </summary>
		public void removeCards()
		{
			removeCardsImmediate();
			_cards = new List<CollectiblesChanceCardView>();
		}

		public void removeCardsImmediate()
		{
			while (_cards.Count > 0)
			{
				CollectiblesChanceCardView card = _cards[_cards.Count - 1];
				_cards.RemoveAt(_cards.Count - 1);
				card.Dispose();				
			}
		}
		
		/// <summary>
		/// The last argument is 1 / speedFactor, so a speedFactor of 0.5 passes 2.
		/// </summary>
		public void revealCards()
		{
			chancePackContainer.playDisplayState(STATE_OPENED, null, 1, 1 / _uiModel.speedFactor);
			for(int i = 0; i < _cards.Count; i++)
			{
				_cards[i].element.visible = true;
			}
		}

		public void startReveal(Action<IDisplayElement> onComplete)
		{
			// Both buttons stay disabled until startIdle or rotatePacks turns them back on.
			btnClose.enabled = false;
			btnOpenAll.enabled = false;
			playAudio("collectibles_pack_open");
			chancePackContainer.playDisplayState(STATE_REVEAL, onComplete, 1, 1 / _uiModel.speedFactor);
		}

		CollectiblesChancePackAnimBackButtonBlockerView _backButtonBlockerForAnimation;
		private bool _isBackButtonDisabled = false;
		/// <summary>
		/// The mediator's close handler reads this flag; the blocker is attached while blocked and
		/// detached otherwise.
		/// </summary>
		public void setBlockBackButton(bool block)
		{
			_isBackButtonDisabled = block;
			if (block) {
				addChildView(_backButtonBlockerForAnimation, -1);
			} else {
				_backButtonBlockerForAnimation.removeFromParentView(false);
			}
		}

		public System.Action<IDisplayElement> resetCompleteCallback;
		
		/// <summary>
		/// Ends by calling resetCompleteCallback, which the mediator sets to nextRotation.
		/// </summary>
		public void resetPack()
		{
			chancePackContainer.playDisplayState(STATE_RESET, resetCompleteCallback, 1, 1 / _uiModel.speedFactor);
		}
		
		public void startIntro()
		{
			if (!_closeButtonHit) {
				chancePackContainer.playDisplayState(STATE_INTRO, startIdle, 1, 1 / _uiModel.speedFactor);
			}
		}
		
		/// <summary>
		/// Open All is enabled only while an active pack exists.
		/// </summary>
		public void startIdle(IDisplayElement element)
		{
			if (_pack != null)
			{
				btnOpenAll.enabled = true;
			}
			btnClose.enabled = true;
			
			chancePackContainer.playDisplayState(STATE_IDLE, null, 1, 1 / _uiModel.speedFactor);
		}
		
		/// <summary>
		/// Disposes the current pack, promotes the on-deck pack and places newPack on deck. With no
		/// on-deck pack, the close button is re-enabled and _pack becomes null. The rotation state
		/// ends by triggering PACK_READY.
		/// </summary>
		public void rotatePacks(ChancePackView newPack)
		{
			// Remove current pack from display
			chancePackAnchor.removeChildView(_pack, true);
			_pack.Dispose();
			
			// Rotate On Deck onto display
			if (_onDeckPack != null)
			{
				_onDeckPack.setClickListener();
				chancePackAnchor.addChildView(_onDeckPack);
			}
			else
				btnClose.enabled = true;
		
			_pack = _onDeckPack;
			
			// Rotate new On Deck into place
			if (newPack != null)
			{
				onDeckAnchor.addChildView(newPack);
				_onDeckPack = newPack;
			}
			else
				_onDeckPack = null;
			
			chancePackContainer.playDisplayState(STATE_ROTATION, readyPack , 1, 1 / _uiModel.speedFactor);
		}
		
		public void playAudio(string asset)
		{
			playSFX(asset, "collectibles");
		}
		
		private void readyPack(IDisplayElement element)
		{
			triggerEvent(PACK_READY, null, false, true);
		}
		
		/// <summary>
		/// Maps the anchor's local origin into this view's element coordinates.
		/// </summary>
		private Vector2 getGlobalPoint(IDisplayElement anchorElement)
		{
			Vector2 point = new Vector2 (0, 0);
			point = ScreenUtils.localToGlobalCoords(point, anchorElement);
			point = ScreenUtils.globalToLocalCoords (point, _element);
			return point;
		}
		
		public CollectiblesUIConfigModel uiConfig
		{
			set
			{
				_uiModel = value;
			}
		}

		public bool isBackButtonDisabled
		{
			get
			{
				return _isBackButtonDisabled;
			}
		}

		public override void OnDestroy(bool calledFromOnDestroy = false)
		{
			base.OnDestroy(calledFromOnDestroy);

			// After the base teardown, it asks for the collectibles dialog to open.
			_eventDispatcher.Dispatch("CollectiblesEvents_openCollectiblesDialog");
		}
		
		public override void Dispose(bool calledFromOnDestroy=false)
		{
			if (_pack != null)
				_pack.Dispose(calledFromOnDestroy);
			
			if (_onDeckPack != null)
				_onDeckPack.Dispose(calledFromOnDestroy);
			
			if (_backButtonBlockerForAnimation != null)
				_backButtonBlockerForAnimation.Dispose(calledFromOnDestroy);
			
			base.Dispose(calledFromOnDestroy);
		}
    }
}
