/*
 * Runs the chance pack opening dialog. It picks which slot's pack is active and which waits on
 * deck, loads every slot's asset pack and builds the pack views. It then steps through each
 * reveal, card award and rotation as the view reports each animation ending. For each pack,
 * control passes through openPack, showCard, onChanceCardRevealed for each card, resetPack,
 * nextRotation, rotatePacks and onChancePackReady. pickAwards writes _activeSlotId, _onDeckSlotId
 * and _awards, and each opening uses them up. OnRemove releases the asset packs loaded here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using calvetra.cascade.proto;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using View = Slingshot.Display.View;

namespace Slingshot.Game
{
	public class CollectiblesChancePacksDialogMediator : EventMediator
	{
		// Models
		private CollectiblesProgressModel _progressModel;
		/// <summary>
		/// Awards of the pack on screen, with one entry taken off the end per card revealed. An
		/// empty list on a reveal-complete event means the last card is done, and null means the
		/// next pack is not yet picked.
		/// </summary>
		private List<CollectiblesCardConfig> _awards = null;
		private List<CollectibleSlotProgressModel> _slots;
		/// <summary>
		/// _onDeckSlotId equals _activeSlotId when that slot still holds another pack.
		/// </summary>
		private string _activeSlotId = null;
		private string _onDeckSlotId = null;

		private ChancePackView _packView;
		private ChancePackView _onDeckPackView;
		
		/// <summary>
		/// Waits on the pack views, keyed by view name, before the intro starts; _assetLoadBarrier
		/// waits on asset packs instead.
		/// </summary>
		private Barrier _barrier;
		private bool _introDone = false;
		private bool _introCompleteDispatched = false;
		private View.CallWhenInitializedDelegate onpackAssetsLoadedDelegate;
		private bool _ftueMode;
		
		[Inject] 
		public CollectiblesChancePacksDialogView _view { get; set; }
		
		[Inject]
		public PlayerStatsModel _playerModel { get; set; }
		
		[Inject]
		public BasePlayerModel _basePlayerModel { get; set; }
		
		[Inject]
		public CollectiblesUIConfigModel _uiModel { get; set; }
		
		[Inject]
		public CollectiblesConfigModel _configModel { get; set; }
		
		[Inject]
		public FirstTimeConfigModel _firsttimeModel { get; set; }

		[Inject]
		public AssetManager _assetManager { get; set; }
		
		/// <summary>
		/// Called from setupViewComponentsAndDispatch. The overlay stays up until startIntro or
		/// closeWithoutPacks hides it, and the pickAwards call fills the slot ids that setup checks
		/// next.
		/// </summary>
		public void Initialize()
		{
			LoadingOverlay.show(0.7f);
			
			_assetPacks = new Dictionary<string, IAssetPack>();
			_assetLoadBarrier = new Barrier();
			
			_progressModel = _playerModel.collectiblesProgress;
			_progressModel.calculateUnopenedChancePacks();
			pickAwards();
		}

		public override void OnRemove()
		{
			_view.removeListener("Dialog_Closed", onDialogClosed);
			_view.removeListener(CollectiblesChancePacksDialogView.CLOSE_BUTTON_CLICKED, onCloseButtonClicked);
			_view.removeListener("CollectiblesChancePackView_CLICKED", onChancePackClicked);
			_view.removeListener("CollectiblesChancePackView_REVEAL_COMPLETE", onChanceCardRevealed);
			_view.removeListener("ChancePackView_CLICKED", onChancePackClicked);
			_view.removeListener(CollectiblesChancePacksDialogView.INTRO_COMPLETE, onIntroComplete);

			// Makes sure the intro-complete event goes out even when the dialog is removed before
			// its intro ends.
			checkIntroComplete();
			
			foreach( KeyValuePair<string, IAssetPack> onUnloadPack in _assetPacks)
			{
				if( onUnloadPack.Value != null )
				{
					if( BuildGlobalProperties.isDevelopment )
					{
					}
					
					onUnloadPack.Value.release();
				}
			}
			
			base.OnRemove();
		}

		public override void OnRegister()
		{
			base.OnRegister();
			
			// Setup a callback for when the view is fully initialized
			_view.callWhenInitialized(setupViewComponentsAndDispatch, null);
			
			onpackAssetsLoadedDelegate = onPackFilesLoaded;
		}
		
		public void setupViewComponentsAndDispatch(params object[] args)
		{
			Initialize();
			
			// Setup defaults for the close button
			_view.btnClose.setClickEvent(CollectiblesChancePacksDialogView.CLOSE_BUTTON_CLICKED);
			
			_view.btnOpenAll.setClickEvent(CollectiblesChancePacksDialogView.OPEN_ALL_BUTTON_CLICKED);
			_view.btnOpenAll.enabled = false;
			
			_view.resetCompleteCallback = nextRotation;
			_view.uiConfig = _uiModel;
			
			_view.addListener("Dialog_Closed", onDialogClosed);
			_view.addListener(CollectiblesChancePacksDialogView.CLOSE_BUTTON_CLICKED, onCloseButtonClicked);
			_view.addListener(CollectiblesChancePacksDialogView.OPEN_ALL_BUTTON_CLICKED, onOpenAllButtonClicked);
			_view.addListener("ChancePackView_CLICKED", onChancePackClicked);
			_view.addListener("CollectiblesChancePackView_REVEAL_COMPLETE", onChanceCardRevealed);
			_view.addListener(CollectiblesChancePacksDialogView.INTRO_COMPLETE, onIntroComplete);
			_view.addListener(CollectiblesChancePacksDialogView.PACK_READY, onChancePackReady);
			
			_view.setBlockBackButton(true);
			_view.setText( _progressModel.totalUnopenedChancePacks );
			
			// FTUE Mode
			uint configMapping = _firsttimeModel.getConfigMapping("collectibles_chance_pack");
			// On a first visit, the close button is hidden and the tutorial is marked seen at
			// once, and _ftueMode keeps back input blocked after the intro.
			if (!_playerModel.firstTimeFlagModel.hasSeen(configMapping))
			{
				_view.btnClose.hide();
				_ftueMode = true;
				dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", new DataEvent("TutorialPopupEvents_MarkTutorialSeen", false, MarkTutorialSeenCommand.makeData(configMapping)));
			}
			
			// Since this will bring up a loading overlay add a check here to make sure we have awards
			// In some conditions there is a case where they get packs to open but they no longer exist
			if (_activeSlotId != null)
			{
				// Queues the asset pack of every listed slot, not just the active and on-deck
				// ones, because later rotations can bring any of them on screen.
				foreach (CollectibleSlotProgressModel currentSlot in _slots)
				{
					CollectiblesSlotUIConfig slot =_uiModel.getSlotConfig( currentSlot.slotId );
					if (slot != null)
						queueAssetPack(slot.assetPack);
				}
				
				// Load asset packs and call onAssetPacksLoaded on complete
				loadAssetPacks(onAssetPacksLoaded, onAssetPackLoadFailed);
			}
			else
			{
				closeWithoutPacks();
			}
		}
		
		private void onAssetPackLoadFailed(IAssetPack asset)
		{
			// Clearing the callback means only the first failing pack closes the dialog.
			_failureCallback = null;
			closeWithoutPacks();
		}
		
		private void closeWithoutPacks()
		{
			LoadingOverlay.hide();
			_view.setBlockBackButton(false);
			_view.close();
		}
		
		/// <summary>
		/// Each pack view adds a pending task named after itself to a new barrier whose onComplete
		/// is startIntro, and the task is added before callWhenInitialized is registered for that
		/// view.
		/// </summary>
		private void onAssetPacksLoaded(IEvent evt)
		{
			if (_activeSlotId != null)
			{
				_barrier = new Barrier();
				_barrier.onComplete = startIntro;
				CollectiblesSlotUIConfig slot =_uiModel.getSlotConfig( _activeSlotId );
				_packView = _view.addChancePack(slot.foilAsset, slot.assetPack);
				_barrier.addPendingTask(_packView.name);
				if (_onDeckSlotId != null)
				{
					slot = _uiModel.getSlotConfig( _onDeckSlotId );
					_onDeckPackView = _view.addOnDeckChancePack(slot.foilAsset, slot.assetPack);
					_barrier.addPendingTask(_onDeckPackView.name);
					_onDeckPackView.callWhenInitialized(onpackAssetsLoadedDelegate, _onDeckPackView.name);
				}
				_packView.callWhenInitialized(onPackFilesLoaded, _packView.name);
			}
		}
		
		private void onPackFilesLoaded(params object[] args)
		{
			// args[0] is the view name given to callWhenInitialized, which matches the task name.
			_barrier.completePendingTask(args[0].ToString(), true);
		}

		private void onIntroComplete(IEvent evt)
		{
			checkIntroComplete();
		}
		/// <summary>
		/// Sends the event at most once, whether the view's intro or OnRemove triggers it.
		/// </summary>
		private void checkIntroComplete()
		{
			if (!_introCompleteDispatched)
			{
				dispatcher.Dispatch("CollectiblesEvents_chancePackDialogIntroComplete");
				_introCompleteDispatched = true;
			}
		}
		/// <summary>
		/// Unblocks back input unless in FTUE mode; _introDone stops the pack intro from playing
		/// twice.
		/// </summary>
		private void startIntro(IEvent evt)
		{
			LoadingOverlay.hide();
			
			_view.setBlockBackButton(_ftueMode);
			
			if (!_introDone)
			{
				_introDone = true;
				if (_view != null && !_view.isDisposed) {
					_view.startIntro();
				}
			}
		}
		
		private void onChancePackClicked(IEvent evt)
		{
			_uiModel.setRevealOneMode();
			openPack(false);
		}
		
		/// <summary>
		/// If no awards are waiting, it tries pickAwards and returns when no pack remains.
		/// Otherwise it takes one pack from the active slot, updates the count, builds the cards
		/// and plays the reveal.
		/// </summary>
		private void openPack(bool openStore)
		{
			if (_awards == null && !pickAwards())
			{
				if (openStore)
				{
					dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false, new Dictionary<string, object>() { { "tab", StoreModel.storeCategories.coins } }));
				}
				return;
			}
			
			_view.setBlockBackButton(true);
			
			// Remove the current pack
			_progressModel.removeChancePacks(_activeSlotId, 1);
			_view.setText( _progressModel.totalUnopenedChancePacks );
			
			_view.addCards(_awards, _activeSlotId, _uiModel);
			
			_view.startReveal(showCard);
			
			object eventData = CollectiblesEvents.generateOpenPackData(_activeSlotId, _awards);
			dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", eventData);
		}
		
		/// <summary>
		/// Removing one award here accounts for the first card, which revealNextCard starts after a
		/// short alarm.
		/// </summary>
		private void showCard(IDisplayElement element)
		{
			_awards.RemoveAt(_awards.Count - 1);
			
			_view.revealCards();
			TimerPlus.startAlarm(100, _view.revealNextCard);
		}
		
		/// <summary>
		/// An existing on-deck slot is promoted to active, or else the first listed slot is used.
		/// The new on-deck slot is the active slot again if it has more than one pack, otherwise
		/// the first other listed slot, or null. Example: A has 2 packs and B has 1, so the first
		/// call gives A active and A on deck; after one A pack is removed, the next call gives A
		/// active and B on deck. Returns false with ids and awards unchanged when no slot has
		/// packs.
		/// </summary>
		private bool pickAwards()
		{
			_slots = _progressModel.getNextChancePackSlots();
			
			if (_slots != null && _slots.Count > 0)
			{
				CollectibleSlotProgressModel currentSlotProgress;
				// We have an OnDeck pack
				if (_onDeckSlotId != null)
				{
					_activeSlotId = _onDeckSlotId;
					currentSlotProgress = _progressModel.getCollectibleSlotProgress(_activeSlotId);					
				}
				else // No OnDeck pack so just pick from our grabage bag full of packs
				{
					currentSlotProgress = _slots[0];
					_activeSlotId = _slots[0].slotId;
				}
				
				_onDeckSlotId = null;
				
				// The count is read before openPack takes the chosen pack, so 2 means one will
				// remain for the on-deck view.
				if (currentSlotProgress.unopenedPacks > 1)
				{ // We also want to start off the next selection
					_onDeckSlotId = _activeSlotId;
				}
				else
				{
					foreach(CollectibleSlotProgressModel slot in _slots)
					{
						if (slot.slotId != _activeSlotId)
						{
							_onDeckSlotId = slot.slotId;
							break;
						}
					}
				}
				
				// The rolled pack depends on the player's current level.
				_awards = _configModel.getRandomPack(_activeSlotId, _playerModel.xp.level);				
				
				return true;
			}
			
			return false;
		}
		
		private void onCloseButtonClicked(IEvent evt)
		{
			// While back input is blocked, the close button does nothing, as during FTUE or while
			// a pack opens.
			if (!_view.isBackButtonDisabled)
			{ // Intro is over, we can close
				_view.close();
			}
		}
		
		private void onDialogClosed(IEvent evt)
		{
			_view.setBlockBackButton(false);
		}
		
		private void onOpenAllButtonClicked(IEvent evt)
		{
			// Stop taking requests for opening a single pack - we're opening them all
			_view.removeListener("ChancePackView_CLICKED", onChancePackClicked);
			_uiModel.setRevealAllMode();
			openPack(false);
		}
		
		/// <summary>
		/// Fires after a rotation: in mode 0 the next pack opens at once, and in other modes the
		/// pack idles until clicked.
		/// </summary>
		private void onChancePackReady(IEvent evt)
		{
			if (_uiModel.revealMode == 0)
			{ // Auto Open Packs one after the other
				openPack(false);
			}
			else // Just sit and wait
			{
				_view.setBlockBackButton(false);
				_view.startIdle(null);
			}
		}
		
		/// <summary>
		/// Applies the award of the card that just finished revealing, then schedules what comes
		/// next. The player gets the award only when the event carries revealOnly set to false, and
		/// award names other than the four listed grant nothing.
		/// </summary>
		private void onChanceCardRevealed(IEvent evt)
		{
			CollectiblesCardConfig awardedCard = new CollectiblesCardConfig();
			Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;
			if (eventData.ContainsKey("award")) awardedCard = eventData["award"] as CollectiblesCardConfig;
			// This check is so we can reveal a single unowned card - to show the owned state
			if (awardedCard != null && eventData.ContainsKey("revealOnly"))
			{
				bool revealOnly = (bool)eventData["revealOnly"];
				if (!revealOnly)
				{
					switch (awardedCard.award.name)
					{
						case "collectible":
							_progressModel.updateCollectibleItem(awardedCard.award.value, 1);
							break;
						case "diamonds":
							_basePlayerModel.diamonds += UInt64.Parse(awardedCard.award.value);
							break;
						case "xp":
							_playerModel.xp.points += UInt64.Parse(awardedCard.award.value);
							break;
						case "coins":
							_basePlayerModel.coins += Double.Parse(awardedCard.award.value);
							break;
					}
				}
			}
			
			// The next card is scheduled only in modes 0 and 1. The delay is the reset time ×
			// speedFactor × 1000, for example 0.2 × 1 × 1000 = 200.
			if (_awards.Count > 0)
			{ // This is still the back pack
				_awards.RemoveAt(_awards.Count - 1);

				switch (_uiModel.revealMode)
				{
					case 0:
					case 1:
						TimerPlus.startAlarm(_view.CARDS_RESET_TIME * _uiModel.speedFactor * 1000, _view.revealNextCard);
						break;
					default:
						break;
				}				
			}
			else if (_progressModel.totalUnopenedChancePacks == 0)
			{ // We're all done - close
				TimerPlus.startAlarm(1500, _view.close);
			}
			else
			{ // On to the next pack
				// Clearing _awards lets nextRotation pick the next pack, and the reset animation
				// then calls nextRotation through resetCompleteCallback.
				_awards = null;
				TimerPlus.startAlarm(_view.CARDS_RESET_TIME * _uiModel.speedFactor * 1000, _view.removeCards);
				TimerPlus.startAlarm(_view.CARDS_ROTATE_TIME * _uiModel.speedFactor * 1000, _view.resetPack);				
			}
		}
		
		/// <summary>
		/// pickAwards promotes the on-deck slot, and a fresh view is built for the place on deck
		/// that rotatePacks frees.
		/// </summary>
		public void nextRotation(IDisplayElement element)
		{
			pickAwards();
			
			ChancePackView newPack = null;
			CollectiblesSlotUIConfig slot;
			
			if (_onDeckSlotId != null)
			{
				slot = _uiModel.getSlotConfig( _onDeckSlotId );
				
				// Create replacement on-deck pack
				newPack = DisplayElementUtils.createView<ChancePackView>("ChancePackView");
				newPack.setUpChancePackView(slot.foilAsset, slot.assetPack);
			}
			else
			{
				// With no new on-deck slot, a view for the active slot is built hidden and placed
				// on the on-deck anchor.
				slot = _uiModel.getSlotConfig( _activeSlotId );
				
				// Create replacement active pack (hide it until we load the asset packs)
				newPack = DisplayElementUtils.createView<ChancePackView>("ChancePackView");
				newPack.setUpChancePackView(slot.foilAsset, slot.assetPack);
				newPack.element.visible = false;
				_view.onDeckAnchor.setView(newPack);
			}
			
			_view.rotatePacks(newPack);
		}
		
		//=========================================================================================
		// Asset pack loading
		//=========================================================================================
		protected Dictionary<string, IAssetPack> _assetPacks;
		protected Barrier _assetLoadBarrier;
		protected Action<IAssetPack> _failureCallback;
		
		public void queueAssetPack(string assetPack)
		{
			// Each pack gets one entry and one pending task. Queue every pack before
			// loadAssetPacks, since packs already loaded complete their tasks during its loop.
			if (_assetPacks.ContainsKey(assetPack))
				return;
			
			IAssetPack pack = _assetManager.getAssetPack(assetPack);
			_assetPacks[assetPack] = pack;
			
			_assetLoadBarrier.addPendingTask(pack.getName());
		}
		
		/**
		 * Loads all of the queued assets. This calls all of the asset load callbacks
		 */
		public void loadAssetPacks(EventCallback successCallback, Action<IAssetPack> failCallback = null)
		{
			// Packs that are already loaded complete their task at once; the rest go to the asset
			// manager's queue.
			_assetLoadBarrier.onComplete = successCallback;
			_failureCallback = failCallback;
			
			foreach( KeyValuePair<string, IAssetPack> loadingAssetPackByUrl in _assetPacks)
			{
				IAssetPack loadPack = loadingAssetPackByUrl.Value;
				loadPack.getLoadingSuccessSignal().AddOnce(onSuccess);
				loadPack.getLoadingFailureSignal().AddOnce(onFail);
				
				if( _assetManager.isAssetLoaded(loadPack) )
				{
					onSuccess(loadPack);
				}
				else
				{
					_assetManager.enqueuePack(loadPack);
				}
				
				if( BuildGlobalProperties.isDevelopment )
				{
				}
			}
		}
		
		public void onSuccess(IAssetPack asset)
		{
			if( BuildGlobalProperties.isDevelopment )
			{
			}
			
			// Detaching both listeners ends this pack's signals before its task on
			// _assetLoadBarrier is completed.
			asset.getLoadingSuccessSignal().RemoveListener(onSuccess);
			asset.getLoadingFailureSignal().RemoveListener(onFail);
			_assetLoadBarrier.completePendingTask(asset.getName(), true);
		}
		
		public void onFail(IAssetPack asset)
		{
			asset.getLoadingSuccessSignal().RemoveListener(onSuccess);
			asset.getLoadingFailureSignal().RemoveListener(onFail);
			
			// The pack's barrier task is left pending.
			if (_failureCallback != null)
				_failureCallback(asset);
		}
	}
}
