/*
 * Shows the dialog announcing that a jackpot has ended, with the winning amount, the winner's name
 * and, when the winner has a Facebook id, their profile picture. setupJackpotEndedView stores the
 * jackpot state and builds contentRef before calling setup. onInitialize later reads that state to
 * fill the labels, hides all buttons, requests every jackpot from the REST service and, for the
 * local winner, reports a coins_source analytics event. Once the dialog is placed in front and
 * initialized, the intro plays. Its completion attaches click events and shows either continue and
 * lobby or the single lobby button, whose events a mediator also listens for.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Slingshot.Display;
using calvetra.cascade.jackpot;
using Slingshot.Social;
using UnityEngine.UI;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class JackpotEndedDialogView : UIDialogView, IPauseableDialogView, IViewBlocksAndroidBackButton
    {
        public static string LIBRARY_PACK = "popupsJackpot";
        public static string NAME = "Position_PJEnd";
        public static string KEEP_PLAYING_BUTTON = "JackpotEndedDialogView_KEEP_PLAYING";
        public static string LOBBY_BUTTON = "JackpotEndedDialogView_LOBBY";

        /// <summary>
        /// Built in setupJackpotEndedView and named by the Asset attribute on element, so it is
        /// assigned there before setup is called.
        /// </summary>
        public AssetReference contentRef;

        private bool _isSlotUnlocked;
        private Jackpots.Jackpot _jackpot;
        private Boolean _amIWinner;
        /// <summary>
        /// Multiplies the final prize pool only when the local player won; see setupWinAmount and
        /// the analytics report.
        /// </summary>
        private uint _coinBoosterMultiplier;

        [Asset(reference = "contentRef")]
        public override DisplayElement element
        {
            set { _element = value; }
            get { return _element; }
        }

        [Asset(parent = "element", name = "btnContinue")]
        public UIButton	continueBtn { get; set;}

        [Asset(parent = "element", name = "btnLobby")]
        public UIButton lobbyBtn { get; set; }
		
		/// <summary>
		/// Shown alone, in place of continue and lobby, when the slot is not unlocked; it sends the
		/// same LOBBY_BUTTON event as lobbyBtn.
		/// </summary>
		[Asset(parent = "element", name = "btnLobbyOnly")]
		public UIButton lobbyOnlyBtn { get; set; }
		
		[Asset(parent = "element", name = "labelPJWinnerAmt")]
        public TextMeterView labelWinningAmt;
		
		[Asset(parent = "element", name = "labelName")]
		public TextMeterView playerName;
		
		[Asset(parent = "element", name = "anchorFriend")]
		public AnchorView pic { get; set; }
		[Asset(parent = "element", name = "_Bitmaps_noPic")]
		public ImageElement bitmapNoPic { get; set; }
				
        [Asset(parent = "element", name = "anim_radial")]
        public DisplayElement animRadialElement { get; set; }
		
		[Asset(parent = "element", name = "Container_PJ_Ticker")]
		public DisplayElement containerPJTicker { get; set; }
		
		[Asset(parent = "containerPJTicker", name = "PJ_lights")]
		public DisplayElement pjLights { get; set; }
		
		[Asset(parent = "containerPJTicker", name = "label")]
		public TextView labelWinner { get; set; }
		
		[Inject]
		public JackpotManager _jackpotManager { get; set; }
        [Inject]
        public AnalyticsService _analyticsService { get; set; }
        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        /// <summary>
        /// Set by playOutro and invoked after close once the outro finishes.
        /// </summary>
        private EventCallback _onCloseCallback { get; set; }
        /// <summary>
        /// The loader whose ready signal this view is subscribed to; Dispose clears it so a late
        /// signal is ignored.
        /// </summary>
        private IProfilePicLoader _loader;
		CoinNumberConverterFormatter _formatter;
		
		public bool isSlotUnlocked
		{
			get { return _isSlotUnlocked; }
		}

		public Jackpots.Jackpot jackpot
        {
            get { return _jackpot; }
        }

      
		
		/// <summary>
		/// Must run before the view initializes. It stores the winner data and creates the
		/// formatter and contentRef, which onInitialize and the element asset depend on, then calls
		/// setup without full screen.
		/// </summary>
		public void setupJackpotEndedView(bool isSlotUnlocked, Jackpots.Jackpot jackpot, bool amIWinner, uint coinBoosterMultiplier)
        {
            _isSlotUnlocked = isSlotUnlocked;
			contentRef = new AssetReference(LIBRARY_PACK, NAME, LIBRARY_PACK);
			_jackpot = jackpot;
			_amIWinner = amIWinner;
			_coinBoosterMultiplier = coinBoosterMultiplier;
			_formatter = new CoinNumberConverterFormatter(false);

            setup(NAME, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
			
			// Both button events go to onButtonClick, which disables every button so a second tap
			// is not handled; the mediator listens for the same names to act on the choice.
			addListener(JackpotEndedDialogView.KEEP_PLAYING_BUTTON, new EventCallback(onButtonClick));
            addListener(JackpotEndedDialogView.LOBBY_BUTTON, new EventCallback(onButtonClick));
			setupWinAmount();
			setupFBPic();
			setPlayerName();
			
			continueBtn.labelText = "jackpot_continue_btn";
        	lobbyBtn.labelText = "options_lobby";
			
			labelWinner.text = "winner_ticker";
			
			// The buttons stay hidden and have no click events until the intro finishes and
			// enableButtons runs.
			continueBtn.hide();
			lobbyBtn.hide();
			lobbyOnlyBtn.hide();

            // Dispatches the REST command for the full jackpot list; nothing here waits for its
            // answer.
            dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all", null, null, null, null));
			
			// Analytics report
			if(_amIWinner)
			{
				List<AnalyticsData> analyticsData = new List<AnalyticsData>();
                // The reported value is the same boosted amount that setupWinAmount shows to a
                // winner.
                analyticsData.Add(new AnalyticsData((_jackpotManager.FinalJackpotPrizePool * _coinBoosterMultiplier).ToString(), "value"));
				analyticsData.Add(new AnalyticsData("JACKPOT", "source_name"));
				analyticsData.Add(new AnalyticsData(_playerStatsModel.currentSlot, "slot_name"));
				analyticsData.Add(new AnalyticsData(string.Empty, "event_count"));
                analyticsData.Add(new AnalyticsData(string.Empty, "average_bet_size"));

                _analyticsService.submitEventWithMinimalParams("coins_source", analyticsData);
			}			
        }
		
		private void setupWinAmount()
		{
			// Winners see the boosted amount and others see the plain pool. With a final pool of
			// 50000 and a multiplier of 2, the winner's label shows the formatted 100000, while
			// other players see 50000.
			labelWinningAmt.text = _formatter.format(_amIWinner ? Convert.ToDouble(_jackpotManager.FinalJackpotPrizePool * _coinBoosterMultiplier) : Convert.ToDouble(_jackpotManager.FinalJackpotPrizePool));
		}
		
		private void setSocialPlayer(IProfilePicLoader picLoader)
		{
			setProfilePicLoader(picLoader);
		}

        /// <summary>
        /// Switching loaders removes the ready listener from the previous one, so only the current
        /// loader can update the picture. AddOnce makes each new loader trigger
        /// onPlayerProfilePicLoaded at most once. The image is requested as a square whose side is
        /// the placeholder's width. Passing the loader already held does nothing.
        /// </summary>
        private void setProfilePicLoader(IProfilePicLoader loader)
        {
            if (_loader != loader)
            {
                if (_loader != null)
                    _loader.onReadySignal.RemoveListener(onPlayerProfilePicLoaded);
                _loader = loader;
                _loader.onReadySignal.AddOnce(onPlayerProfilePicLoaded);
                _loader.loadImage((int)noPicWidth, (int)noPicWidth);
            }
        }
		
		/// <summary>
		/// Without a Facebook id no loader is created and the placeholder bitmap stays visible.
		/// </summary>
		private void setupFBPic()
		{
			ProfilePicLoaderCache loaderCache = new ProfilePicLoaderCache();

            if (_jackpot.jackpotWinner.facebookIdSpecified) 
			{
				setSocialPlayer(loaderCache.getLoaderForFacebookId(_jackpot.jackpotWinner.facebookId));
            }
		}
		
		public void setPlayerName()
		{
			playerName.text = _jackpot.jackpotWinner.winnerName;
			playerName.visible = true;
		}
		
		/// <summary>
		/// Guards against the signal arriving after disposal or after Dispose cleared the loader.
		/// The new picture is sized to the placeholder's square and replaces any anchor content,
		/// and then the placeholder is hidden.
		/// </summary>
		private void onPlayerProfilePicLoaded()
        {
			if (!isDisposed && _loader != null)
			{
				var element = _loader.createDisplayElement();
				element.width = noPicWidth;
				element.height = noPicWidth;
				
				pic.clear();
				pic.setDisplayElement(element);
				
				bitmapNoPic.visible = false;
			}
        }

        /// <summary>
        /// The intro waits for initialization because it plays the loaded elements and
        /// enableButtons needs the button assets.
        /// </summary>
        public override void onPlacedInFront()
        {
            base.onPlacedInFront();
            callWhenInitialized(animateIn);
        }

        private void animateIn(params object[] parameters)
        {
			playIntro();
        }

        /// <summary>
        /// With no element the intro is skipped and the buttons are enabled at once; the radial and
        /// lights animations start alongside the intro either way.
        /// </summary>
        public void playIntro()
        {
            if (element != null)
            {
                element.playDisplayState("intro", onIntroComplete);
            }
            else
            {
                onIntroComplete(null);
            }
			
			if(animRadialElement != null)
            {
                animRadialElement.playDisplayState("spin", null, -1);
			
            }
			
			if(pjLights != null)
            {
                pjLights.playDisplayState("anim", null, -1);
            }
        }

        public void onIntroComplete(IDisplayElement element)
        {
            enableButtons();
        }

        /// <summary>
        /// The optional callback runs after close once the outro finishes, or immediately when
        /// there is no element.
        /// </summary>
        public void playOutro(EventCallback callback = null)
        {
            _onCloseCallback = callback;
            if (element != null)
            {
                element.playDisplayState("outro", onOutroComplete);
            }
            else
            {
                onOutroComplete(null);
            }
        }

        public void onOutroComplete(IDisplayElement element)
        {
            close();
            if (_onCloseCallback != null)
            {
                _onCloseCallback(null);
            }
        }

        /// <summary>
        /// Disables all three buttons so only the first tap counts; nothing in this view enables
        /// them again.
        /// </summary>
        private void onButtonClick(IEvent evt_)
        {
            continueBtn.enabled = false;
            lobbyBtn.enabled = false;
			lobbyOnlyBtn.enabled = false;
        }
		
		/// <summary>
		/// Click events are attached only now, so taps during the intro dispatch nothing. An
		/// unlocked slot gets continue and lobby; otherwise only the lobby-only button is shown.
		/// </summary>
		public void enableButtons()
		{
			continueBtn.setClickEvent(JackpotEndedDialogView.KEEP_PLAYING_BUTTON);
            lobbyBtn.setClickEvent(JackpotEndedDialogView.LOBBY_BUTTON);
			lobbyOnlyBtn.setClickEvent(JackpotEndedDialogView.LOBBY_BUTTON);
			
            if (isSlotUnlocked)
            {
                continueBtn.show();
                lobbyBtn.show();
				lobbyOnlyBtn.hide();
            }
            else
            {
                continueBtn.hide();
                lobbyBtn.hide();
				lobbyOnlyBtn.show();
            }
		}
		
		/// <summary>
		/// Width of the placeholder's RectTransform, used as both the width and height of the
		/// profile picture; 0 when the placeholder asset is absent.
		/// </summary>
		public float noPicWidth
        {
            get { return bitmapNoPic == null ? 0 : bitmapNoPic.displayObject.GetComponent<RectTransform>().sizeDelta.x; }
        }

        /// <summary>
        /// Clearing the loader makes a pending onPlayerProfilePicLoaded do nothing.
        /// </summary>
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            _loader = null;

            base.Dispose(calledFromOnDestroy);
        }
    }
}
