/*
 * Renders one lobby slot icon and keeps its overlays in step with game data. init sets the frame
 * and icon asset references; onInitialize then looks up the SlotModel, hooks state changes,
 * derives the lock, tournament, jackpot, limited-time and download flags into SlotIconState, and
 * loads the icon art. Each flag change runs onStateChange, which shows or hides the matching
 * indicator. Downloads are started from outside through onResourceDownloadStart, and the queue's
 * progress, error and completion signals are moved onto the main thread. There they update the
 * meter, close the pending dialog, and at the end re-run checkStates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Util;
using Slingshot.Rest;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class SlotIconView : MediatedUIView
	{
		public const string DOWNLOAD_ASSETS = "DownloadAssetsForSlot";
		public const string PACK = "slotgame_icons";
		private const string NAME = "_Components_component_icon";
		public const string SLOTICON_PREFIX = "_SlotsIcons_";
		public const string SLOT_STATE_CHANGE_EVT = "SlotIconView_OnSlotStateChanged";
		public const string LOBBY_ICON_CLICKED = "SlotIconView_LobbyIconClicked";

		public IAssetReference assetReference;

		public IAssetReference slotAssetReference;

		private SlotModel _model;

		/// <summary>
		/// Slot id given to init; used both for the icon asset name and for the player model
		/// lookup.
		/// </summary>
		private string _id;

		/// <summary>
		/// Its callback is attached in onInitialize, so flag changes before then update no
		/// indicators.
		/// </summary>
		public SlotIconState state = new SlotIconState(null);

		#region Inject

		[Inject]
		public PlayerStatsModel playerModel { get; set; }

		[Inject]
		public TournamentsModel tournamentModel { get; set;}

		[Inject]
		public JackpotsModel jackpotsModel { get; set; }

		[Inject]
		public PromotionsModel promotionModel { get; set; }

		[Inject]
		public JackpotManager _jackpotMgr { get; set; }

		#endregion


		public TimerView timerView;
		/// <summary>
		/// Set when a download ends while the icon has no Image; onEnable later whitens the image
		/// and resets the flag.
		/// </summary>
		bool isDownloadComplete = false;
		private JackpotTicker _ticker;

		/// <summary>
		/// Sent as the "container_number" analytics value when the icon is tapped.
		/// </summary>
		public int page
		{
			get;
			set;
		}
			
		[Asset(parent = "element", name = "hitArea")]
		public View disabledIndicator;

		[Asset(parent = "element", name = "_Buttons_BtnSlotGame")]
		public UIButton _button;

		[Asset(parent = "element", name = "State_download")]
		public View downloadIndicator;

		[Asset(parent = "element", name = "State_progressive_jackpot")]
		public View jackpotIndicator;

		[Asset(parent = "jackpotIndicator",name = "Container_PJ_Ticker")]
		public IDisplayElement container_PJ_Ticker;

		[Asset(parent = "container_PJ_Ticker",name = "labelTickerAmt")]
		public CoinTextMeterView labelTickerAmt;

		[Asset(parent = "container_PJ_Ticker",name = "PJ_lights")]
		public DisplayElement pjLights;

		[Asset(parent = "element", name = "State_tournament")]
		public View tournamentIndicator;

		[Asset(parent = "element", name = "State_LemitedTime")]
		public View limitedTimeIndicator;

		[Asset(parent = "limitedTimeIndicator", name = "labelTimer")]
		public TextView labelTimer;

		[Asset(parent = "limitedTimeIndicator", name = "Tween_timerGlow")]
		public IDisplayElement vfxTimer;

		[Asset(parent = "element", name = "State_lock")]
		public View lockIndicator;

		/// <summary>
		/// Optional, so it may be null; setModelLockState checks for that before writing.
		/// </summary>
		[Asset(parent = "element", name = "labelUnlock", optional = "true")]
		public TextView labelLevelToUnlock;

		[Asset(parent = "element", name = "animation_download")]
		public AnimatedDisplayElement downloadAnimation;

		[Asset(parent = "lockIndicator", name = "Tween_Glint_lock")]
		public IDisplayElement vfxLock;

		[Asset(parent = "element", name = "download_meter")]
		public UIProgressMeter downloadProgress;

		[Asset(parent = "element", name = "meterBackingFill")]
		public View xpMeter;

		[Asset(parent = "element", name = "anchor_slotsIcon")]
		public AnchorView slotAnchor;

		[Asset(reference="assetReference")]
		public override DisplayElement element { 
			get {
				return this._element;
			}
			set {
				this._element = value;
			}
		}

		[Inject]
		public AssetManager _assetManager { get; set; }

		[Inject]
		public SlotsDownloadingQueue _slotsDownloadingQueue { get; set; }

		private ResourceDownloadQueue _resourceDownloadQueue;

		/// <summary>
		/// Dialog to close on the first progress update or on error; cleared after closing.
		/// </summary>
		private SlotDownloadDialogView _dialogView;

		/// <summary>
		/// Read during onInitialize, so setClickable changes the button and click payload only if
		/// called before then.
		/// </summary>
		private bool _isClickable = true;
		public bool isClickable { get { return _isClickable; } }

		/// <summary>
		/// Both references must exist before setup, because element binds through assetReference
		/// and onInitialize loads slotAssetReference; slot "abc" loads "_SlotsIcons_abc" from the
		/// icon pack.
		/// </summary>
		public void init(string name) {
			_id = name;
			assetReference = new AssetReference (PACK, NAME, PACK);
			slotAssetReference = new AssetReference (PACK, SLOTICON_PREFIX + _id, PACK);
			this.setup (name, false);
		}

		protected override void onInitialize ()
		{
			
			base.onInitialize ();
			// Everything starts hidden; only flags that later change to true show their
			// indicators.
			this.setAllIndicatorVisibility ( false );

			_model = this.playerModel.getSlot (_id);

			// Hooked before modelSetup so the first state pass already drives the indicators.
			state.onStateChanged = onStateChange;

			// Without a model, no states are set and the button gets no click payload.
			if (_model != null) {
				this.modelSetup ();
			}

			this.slotAnchor.onAssetLoaded = onSlotIconLoaded;
			this.slotAnchor.setAssetByReference (slotAssetReference);

			// The downloading queue is shared; the first icon to initialize sets it up.
			if(!_slotsDownloadingQueue.isInitialized)
				_slotsDownloadingQueue.initialize(_assetManager);

			_button.enabled = _isClickable;
		}

		/// <summary>
		/// Turns off raycast blocking and interaction on the icon art and on each overlay, so none
		/// of them catches taps meant for the slot button.
		/// </summary>
		private void onSlotIconLoaded()
		{
			DisplayElement anchor = this.slotAnchor.anchoredElement as DisplayElement;
			anchor.SetBlocksRaycast (false);
			anchor.SetInteractability (false);
			downloadIndicator.element.SetBlocksRaycast(false);
			downloadIndicator.element.SetInteractability(false);
			jackpotIndicator.element.SetBlocksRaycast(false);
			jackpotIndicator.element.SetInteractability(false);
			tournamentIndicator.element.SetBlocksRaycast(false);
			tournamentIndicator.element.SetInteractability(false);
			limitedTimeIndicator.element.SetBlocksRaycast(false);
			limitedTimeIndicator.element.SetInteractability(false);
			lockIndicator.element.SetBlocksRaycast(false);
			lockIndicator.element.SetInteractability(false);
			downloadProgress.element.SetBlocksRaycast(false);
			downloadProgress.element.SetInteractability(false);
		}

		private void modelSetup() {
			this.checkStates ();
			if (_isClickable) this.clickableSlotButtonView ();
		}

		/// <summary>
		/// Payload that the mediator reads and forwards when a tap opens a dialog.
		/// </summary>
		private void clickableSlotButtonView() {
			Dictionary<string, object> data = new Dictionary<string, object> ();
			data.Add ("slotIconView", this);
			data.Add ("slotModel", this._model);
			this._button.setClickEvent (LOBBY_ICON_CLICKED, data);
		}

		private void setAllIndicatorVisibility( bool visibility )
		{
			this.disabledIndicator.element.visible = visibility;
			this.downloadIndicator.element.visible = visibility;
			this.jackpotIndicator.element.visible = visibility;
			this.tournamentIndicator.element.visible = visibility;
			this.limitedTimeIndicator.element.visible = visibility;
			this.lockIndicator.element.visible = visibility;
			this.downloadProgress.element.visible = visibility;
		}

		#region STATE
		/// <summary>
		/// Public so the mediator can re-run it on each state-change event; does nothing until a
		/// model is found.
		/// </summary>
		public void checkStates()
		{
			if(_model == null)
				return;

			this.setModelStates();
		}

		/// <summary>
		/// Order matters: the jackpot and limited-time passes can clear the lock set just before
		/// them, and the download pass reads the final lock flag.
		/// </summary>
		private void setModelStates()
		{
			this.setModelLockState();
			this.setModelTournamentState();
			this.setModelJackpotState();
			this.setModelLimitedTimeState();
			this.setModelDownloadState();
		}



		private void setModelLockState()
		{
			if(_model.isUnlocked)
			{
				state.setState(SlotState.IS_LOCKED, false);
			}
			else
			{
				state.setState(SlotState.IS_LOCKED, true);
				// Shows the unlock level, converted to int, when the optional label exists.
				if(this.labelLevelToUnlock != null)
					this.labelLevelToUnlock.setTextWithInt(Convert.ToInt32(_model.unlockAtLevel));
			}
		}

		private void setModelTournamentState()
		{

			if (tournamentModel.getActiveTournamentEntryModelBySlotId (_model.id) != null) {
				state.setState (SlotState.IS_TOURNAMENT_RUNNING, true);
			} else {
				state.setState(SlotState.IS_TOURNAMENT_RUNNING, false);
			}
		}

		private void setModelJackpotState()
		{

			// An active jackpot forces the slot to unlocked and creates a ticker for it.
			calvetra.cascade.jackpot.Jackpots.Jackpot jackpotModel = jackpotsModel.getActiveJackpotModelBySlotId (_model.id);
			if ( jackpotModel != null) {
				state.setState (SlotState.IS_JACKPOT_RUNNING, true);
				state.setState (SlotState.IS_LOCKED, false);

				if (_jackpotMgr.FinalJackpotPrizePool != 0) {
					_jackpotMgr.FinalJackpotPrizePool = 0;
				}

				// The ticker starts from the jackpot's current pool size and minimum increment
				// rate, and each label update feeds the coin meter.
				_ticker = _jackpotMgr.CreateJackpotTicker (jackpotModel.id);


				_ticker.ActualPrizePoolValue = jackpotsModel.getActiveJackpotModelByJackpotId (jackpotModel.id).poolSize;
				_ticker.RateOfIncrement = jackpotsModel.getActiveJackpotModelByJackpotId (jackpotModel.id).minTickerIncrementRate;
				_ticker.UpdateLabel.AddListener (UpdateTickerLabel);



				labelTickerAmt.forceTrailingZeros (false);

				pjLights.playDisplayState ("anim");

			} else {
				state.setState(SlotState.IS_JACKPOT_RUNNING, false);
			}
		}

		/// <summary>
		/// Rolls the meter to the new pool value; skipped if the label is missing.
		/// </summary>
		private void UpdateTickerLabel(ulong poolValue ){
			if (labelTickerAmt != null) {
				labelTickerAmt.setNextValue (poolValue, 1);
			}
		}

		private void setModelLimitedTimeState()
		{
			// Cleared first, so a suite that has ended or is absent leaves the flag false.
			state.setState (SlotState.IS_LIMITED_TIME, false);
			foreach (var limitedSuite in promotionModel.LimitedSuites) {
				if (limitedSuite.SlotId == _id) {
					// Active only when the start is already past and the end is still ahead of
					// server time: a suite that started 10 minutes ago and ends in an hour counts,
					// while one that ended a second ago does not. An active suite also forces the
					// slot to unlocked.
					if (limitedSuite.StartTime.Subtract (ServerTime.Instance.getDateTime ()).TotalMilliseconds < 0) {
						if (limitedSuite.EndTime.Subtract (ServerTime.Instance.getDateTime ()).TotalMilliseconds > 0) {
							state.setState (SlotState.IS_LIMITED_TIME, true);
							state.setState (SlotState.IS_LOCKED, false);
						}
					}
				}
			}
		}

		private void setModelDownloadState()
		{
			bool needsDownloading;
			bool isDownloading;

			this.getAssetDownloadState(out needsDownloading, out isDownloading);

			// Locked slots are never marked downloadable, even when packs are remote.
			if(needsDownloading && !state.getState(SlotState.IS_LOCKED))
			{
				state.setState(SlotState.IS_DOWNLOADABLE, true);
			}
			else
			{
				state.setState(SlotState.IS_DOWNLOADABLE, false);
			}

			if(isDownloading)
			{
				state.setState(SlotState.IS_DOWNLOADING,true);
			}
			else
			{
				state.setState(SlotState.IS_DOWNLOADING,false);
			}
		}

		/// <summary>
		/// needsDownloading becomes true if any pack checked is still REMOTE. isDownloading becomes
		/// true as soon as one pack is DOWNLOADING, and the loop stops there, so packs after it are
		/// not checked.
		/// </summary>
		private void getAssetDownloadState(out bool needsDownloading, out bool isDownloading)
		{
			BetterList<string> required = this._model.requiredPacks;
			needsDownloading = false;
			isDownloading = false;

			foreach(string pack in required)
			{
				if(AssetManager.current.getAssetPack(pack).getStatus() == AssetPackStatus.REMOTE)
				{
					needsDownloading = true;
				}

				if(AssetManager.current.getAssetPack(pack).getStatus() == AssetPackStatus.DOWNLOADING)
				{
					isDownloading = true;
					break;
				}
			}
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// When the downloading flag changes, the downloadable flag is set to match; that change
		/// re-enters this method and updates the download indicator before the switch below runs.
		/// </summary>
		protected virtual void onStateChange(string newState)
		{
			if(newState == SlotState.IS_DOWNLOADING)
			{
				state.setState(SlotState.IS_DOWNLOADABLE, state.getState(newState));
			}

			switch(newState)
			{
			case SlotState.IS_LOCKED:
				this.lockIndicatorVisibility = state.getState(newState)?true:false;
				break;
			case SlotState.IS_DOWNLOADABLE:
				this.downloadIndicatorVisibility = state.getState(newState)?true:false;
				break;
			case SlotState.IS_DOWNLOADING:
				setSlotDownloadingState(newState);
				break;
			case SlotState.IS_LIMITED_TIME:
				this.limitedTimeIndicatorVisibility = state.getState(newState)?true:false;
				break;
			case SlotState.IS_TOURNAMENT_RUNNING:
				this.tournamentIndicatorVisibility = state.getState(newState)?true:false;
				break;
			case SlotState.IS_JACKPOT_RUNNING:
				this.jackpotIndicatorVisibility = state.getState(newState)?true:false;
				break;
			}
		}

		private void setSlotDownloadingState(string newState) {
			// Ignored until the view is ready, so earlier flag changes leave the meter and the
			// button as they were.
			if ( ! isReady ) return;
			this.setDownloadIndicators( state.getState(newState) );
		}

		/// <summary>
		/// During a download the meter shows, the button is disabled and the icon image is greyed;
		/// afterwards the image is set back to white.
		/// </summary>
		private void setDownloadIndicators(bool isDownloadInProgress) {
			downloadProgressIndicatorVisibility = isDownloadInProgress;
			_button.enabled = !isDownloadInProgress;
			UnityEngine.GameObject anchorGO = this.slotAnchor.getAnchoredGameObject ();
			if (anchorGO != null) {
				UnityEngine.UI.Image image = anchorGO.GetComponentInChildren<UnityEngine.UI.Image> ();
				if (image != null) {
					if (isDownloadInProgress) {
						image.color = UnityEngine.Color.gray;
					} else {
						image.color = UnityEngine.Color.white;
					}
				} else if(image == null && !isDownloadInProgress) {
					isDownloadComplete = true;
				}
			}
		}



		/// <summary>
		/// Looks up the slot's queue by id and returns if none exists. The progress listener stays
		/// subscribed, while the error and completion handlers fire once. The dialog is kept so
		/// that the first progress tick or an error can close it.
		/// </summary>
		public void onResourceDownloadStart(SlotModel slotModel, SlotDownloadDialogView dialogView)
		{
			_resourceDownloadQueue = _slotsDownloadingQueue.getResourceDownloadQueue(slotModel.id);
			if(_resourceDownloadQueue == null)
				return;

			_resourceDownloadQueue.SignalProgress.AddListener(onDownloadProgress);
			_resourceDownloadQueue.SignalError.AddOnce(onSingleSlotResourceDownloadErrorInternal);
			_resourceDownloadQueue.SignalComplete.AddOnce(onResourceDownloadQueueCompleteInternal);

			_resourceDownloadQueue.startDownload();
			downloadAnimation.startAnimation("loading", -1);
			_dialogView = dialogView;
		}

		/// <summary>
		/// Queue signals are re-posted to the main thread before they touch the view.
		/// </summary>
		private void onSingleSlotResourceDownloadErrorInternal() {
			Loom.QueueOnMainThread (onSingleSlotResourceDownloadError, true);
		}
		 
		/// <summary>
		/// Clearing the downloading flag also clears downloadable and hides the meter; then the
		/// progress listener is dropped and any pending dialog is closed.
		/// </summary>
		private void onSingleSlotResourceDownloadError() {
			this.state.setState(SlotState.IS_DOWNLOADING, false);
			this.cleanupResourceDownloadQueue();

			if ( _dialogView != null ) {
				_dialogView.close();
				_dialogView.isBackButtonBlocked = false;
				_dialogView = null;
			}
		}

		public void onDownloadProgress( float progress )
		{
			// Skips updates for a disposed view. Each tick re-asserts the downloading flag, which
			// is a no-op after the first, moves the meter, and closes the dialog once.
			Loom.QueueOnMainThread (() => {
				if (!this.isDisposed) {
					state.setState (SlotState.IS_DOWNLOADING, true);
					this.downloadProgress.setNextValue ((progress), this.xpMeter.gameObject.transform, 1.0f);
					if (_dialogView != null) {
						_dialogView.close();
						_dialogView.isBackButtonBlocked = false;
						_dialogView = null;
					}
				}
			}, true);
		}

		public void onResourceDownloadQueueCompleteInternal() {
			Loom.QueueOnMainThread (onResourceDownloadQueueComplete, true);
		}

		/// <summary>
		/// Plays the idle animation and fills the meter to full; checkStates runs only when that
		/// fill animation ends, re-reading the pack status and clearing the download flags.
		/// </summary>
		private void onResourceDownloadQueueComplete()
		{

			this.cleanupResourceDownloadQueue();

			if(this.isDisposed == false && this.element != null)
			{
				downloadAnimation.startAnimation("idle", -1);
				downloadProgress.signalAnimationComplete.AddOnce((UIProgressMeter meter) => {
					this.checkStates();
				});
				downloadProgress.setNextValue(1, this.xpMeter.gameObject.transform, 1.0f);
			}
		}
		#endregion EVENTS

		public void setClickable(bool isClickable) {
			_isClickable = isClickable;
		}

		public override void OnDestroy (bool calledFromOnDestroy = false)
		{
			// Stops a running limited-time timer before teardown.
			if (timerView != null && timerView.isRunning) {
				timerView.stopTimer ();
				timerView.Dispose (true);
			}
			base.OnDestroy (calledFromOnDestroy);
		}

		/// <summary>
		/// Creates the timer on first use, takes the last limited suite listed for this slot, and
		/// starts the countdown only once the countdown start time has passed.
		/// </summary>
		private void setLimitedSlotTimer()
		{
			if (timerView == null)
				createTimerView ();
			
			LimitedSuiteModel limitedSuite = null;
			foreach (var model in promotionModel.LimitedSuites) {
				if (model.SlotId == _id) {
					limitedSuite = model;
				}
			}

			if (limitedSuite == null) {
				return;
			}

			else if(limitedSuite.CountDownStartTime.Subtract (ServerTime.Instance.getDateTime ()).TotalMilliseconds < 0 ) {
				setTimer (limitedSuite);
			}
		}

		private void createTimerView()
		{
			timerView = DisplayElementUtils.createView<TimerView> ("emptyView");
			timerView.setup ("LimitedTimeSlotTimer", false);
			timerView._txtTimer = labelTimer.element.GetComponent<TextElement>();
			timerView._txtTimer.textLocalizationEnabled = false;
			limitedTimeIndicator.addChildView (timerView);

			(vfxTimer as Slingshot.Display.DisplayElement).playDisplayState ("idle");
		}

		private void setTimer(LimitedSuiteModel promotionSuite)
		{
			// Milliseconds left until the suite ends, floored: 90500.7 becomes 90500.
			double time = Math.Floor(promotionSuite.EndTime.Subtract (ServerTime.Instance.getDateTime ()).TotalMilliseconds);

			timerView.callWhenInitialized (delegate (object[] args) {
				// When the countdown finishes, the lobby is requested again.
				timerView.setupAndStartTimer (time, delegate {
					dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby", null, null, null, null));
				}, false);
			});
		}

		public bool disabledIndicatorVisibility {
			get { return this.disabledIndicator.element.visible;}
			set { this.disabledIndicator.element.visible = value; }
		}

		public bool downloadIndicatorVisibility {
			get { return this.downloadIndicator.element.visible;}
			set { this.downloadIndicator.element.visible = value; }
		}

		public bool jackpotIndicatorVisibility {
			get { return this.jackpotIndicator.element.visible;}
			set { this.jackpotIndicator.element.visible = value; }
		}

		public bool tournamentIndicatorVisibility {
			get { return this.tournamentIndicator.element.visible;}
			set { this.tournamentIndicator.element.visible = value; }
		}

		public bool limitedTimeIndicatorVisibility {
			get { return this.limitedTimeIndicator.element.visible;}
			// Showing the indicator also sets up and starts the countdown timer.
			set {
				if(value)
				{
					this.setLimitedSlotTimer();
				}
				this.limitedTimeIndicator.element.visible = value; 
			}
		}

		public bool lockIndicatorVisibility {
			get { return this.lockIndicator.element.visible;}
			set {
                // A shown lock starts its glint after a random delay of 0 to 5, times 1000, so a
                // draw of 2.5 gives 2500; hiding the lock stops the glint.
                if (value) {
                    float randomTime = UnityEngine.Random.Range(0f, 5f);
                    TimerPlus.startAlarm(randomTime * 1000, () =>{
                        (vfxLock as Slingshot.Display.DisplayElement).playDisplayState("idle");                        
                    });
                } else {
                    (vfxLock as Slingshot.Display.DisplayElement).stopCurrentDisplayState();                    
                }
                this.lockIndicator.element.visible = value; 
			}
		}

		public bool downloadProgressIndicatorVisibility {
			get { return this.downloadProgress.element.visible;}
			set { this.downloadProgress.element.visible = value; }
		}

		public string SlotId {
			get { return _id; }
		}

		/// <summary>
		/// Removes only the progress listener; Dispose also removes the error and completion
		/// handlers.
		/// </summary>
		public void cleanupResourceDownloadQueue()
		{
			if(_resourceDownloadQueue != null)
			{
				_resourceDownloadQueue.SignalProgress.RemoveListener(onDownloadProgress);
			}
		}

		/// <summary>
		/// Completes the deferred whitening if the icon Image now exists.
		/// </summary>
		override public void onEnable()
		{
			base.onEnable ();
			if (isDownloadComplete) {

				UnityEngine.GameObject anchorGO = this.slotAnchor.getAnchoredGameObject ();
				if(anchorGO != null)
				{
					UnityEngine.UI.Image image = anchorGO.GetComponentInChildren<UnityEngine.UI.Image> ();
					if (image != null) {
						image.color = UnityEngine.Color.white;
					}
				}

				isDownloadComplete = false;
			}
		}

		/// <summary>
		/// Unhooks all three queue signals and disposes the timer label unless it is already
		/// disposed.
		/// </summary>
		public override void Dispose (bool calledFromOnDestroy = false)
		{
			if( this._resourceDownloadQueue != null )
			{
				_resourceDownloadQueue.SignalProgress.RemoveListener(this.onDownloadProgress);
				_resourceDownloadQueue.SignalError.RemoveListener(this.onSingleSlotResourceDownloadErrorInternal);
				_resourceDownloadQueue.SignalComplete.RemoveListener(onResourceDownloadQueueCompleteInternal);
			}

			if(labelTimer!=null && !labelTimer.isDisposed)
				labelTimer.Dispose(calledFromOnDestroy);
			
			base.Dispose (calledFromOnDestroy);
		}
	}
}
