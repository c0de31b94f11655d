/*
 * Shows one lobby promotional banner described by a ViewConfig and builds its parts from that
 * config. init stores the config and parent container, creates loading spinners and asset
 * references, then calls setup; onInitialize loads the banner image, reports a failed load to the
 * parent, and otherwise continues in initContentView. The normal path wires the hit-area events,
 * plays animations, adds a slot icon and builds timer, text and ticker components from the
 * config's component list. Reward deeplinks that also name the jackpot community bonus first read
 * winner data, load a profile picture and release a Barrier whose completion runs the normal path.
 * The _requiresDownloadingFromExternalResources flag lets the pic spinner's init callback and
 * initContentView reach that path whichever of them runs first, and Dispose detaches the ticker
 * listener and the spinners.
 */
#define SBLOG_ERROR

using System;
using System.Collections.Generic;
using calvetra.cascade.proto.lobbyv2;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Social;
using strange.extensions.dispatcher;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.implicitBind.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Lanmefen.Logging;
using Torlador.Assets;

using ComponentConfig = calvetra.cascade.proto.lobbyv2.ComponentConfig;
using ViewConfig = calvetra.cascade.proto.lobbyv2.ViewConfig;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
    public class LobbyContentView : MediatedUILayoutEntry
    {
        #region Constants

        /// <summary>
        /// Pack that holds the banner layouts; init pairs it with viewConfig.layoutName to build
        /// assetReference.
        /// </summary>
        private const string PACK = "promotional_assets";
        private const string NAME = "LobbyContentView";

        /// <summary>
        /// Event names given to the hitArea button in setupCallbacksAndComponents;
        /// setContentClickable adds or clears only the click event.
        /// </summary>
        public const string LOBBY_CONTENT_CLICK_EVENT = "LobbyContentView_ClickEvent";
        public const string LOBBY_CONTENT_PRESSED_EVENT = "LobbyContentView_ContentPressed";
        public const string LOBBY_CONTENT_RELEASED_EVENT = "LobbyContentView_ContentScrolled";

        /// <summary>
        /// Matched with Contains, so this text marks a reward banner wherever it appears in the
        /// deeplink.
        /// </summary>
        public const string LOBBY_VIEW_REWARD_DEEPLINK = "reward-player";
        /// <summary>
        /// A deeplink must contain both this text and the reward text before init takes the
        /// community bonus path.
        /// </summary>
        public const string LOBBY_VIEW_REWARD_JACKPOT_COMMUNITY_BONUS = "jackpotCommunityBonus";
        #endregion

        #region Properties

#pragma warning disable 0169
        /// <summary>
        /// The element property's Asset attribute names this field, so init assigns it before it
        /// calls setup.
        /// </summary>
        public IAssetReference assetReference;
#pragma warning restore 0169
        /// <summary>
        /// Built in init from viewConfig.imagePackFile and viewConfig.image; bannerAnchor loads it
        /// in onInitialize.
        /// </summary>
        public IAssetReference imageAssetReference;
        /// <summary>
        /// Starts true; setupCallbacksAndComponents wires the button events only while it is true,
        /// and setContentClickable changes it.
        /// </summary>
        private bool _isClickable = true;

        [Asset(name = "anchorFriend", parent = "element", optional = "true")]
        public AnchorView pic { get; set; }

        [Asset(name = "_Bitmaps_noPic", parent = "element", optional = "true")]
        public ImageElement bitmapNoPic { get; set; }

        [Asset(name = "hitArea", parent = "element", optional = "true")]
        public UIButton viewClick;

#pragma warning disable 0169
        [Asset(name = "timer", parent = "element", optional = "true")]
        public TimerView timerView;
#pragma warning restore 0169

        [Asset(name = "anchor_BannerAsset", parent = "element")]
        public AnchorView bannerAnchor;

        [Asset(name = "anchor_slotsIcon", parent = "element", optional = "true")]
        public AnchorView slotIconAnchor { get; set; }

        [Asset(name = "labelName", parent = "element", optional = "true")]
        public TextMeterView jackpotWinnerNameLabel;

        [Asset(name = "labelPJWinnerAmt", parent = "element", optional = "true")]
        public CoinTextMeterView jackpotWinningAmtLabel;

        [Asset(name = "labelPJBonusAmt", parent = "element", optional = "true")]
        public CoinTextMeterView jackpotCommunityBonusAmtLabel;

        /// <summary>
        /// claimButton and btnContinue below are both bound to the "btnContinue" asset;
        /// bannerContainButton tries claimButton first.
        /// </summary>
        [Asset(name = "btnContinue", parent = "element", optional = "true")]
        public UIButton claimButton;

        [Asset(name = "btnContinue", parent = "element", optional = "true")]
        public UIButton btnContinue { get; set; }

        [Asset(name = "PJ_lights", parent = "element", optional = "true")]
        public DisplayElement pjLightsAnim { get; set; }

        [Asset(name = "Celebration_PJ", parent = "element", optional = "true")]
        public DisplayElement celebrationPJAnim { get; set; }

        /// <summary>
        /// Created in init only for community bonus banners; it fills the pic anchor while the
        /// winner's picture loads.
        /// </summary>
        public LobbyLoadingView _picLoadingView;
        /// <summary>
        /// Created once in init when a slot icon anchor exists, and hidden again in onIconCreated.
        /// </summary>
        public LobbyLoadingView _slotIconLoadingView;

        /// <summary>
        /// These four values are filled only by
        /// initExternalDownloadingForJackpotCommunityBonusComponents and otherwise stay empty;
        /// populateCommunityBonusTextFields parses the amounts with TryParse, so an empty string
        /// shows as 0.
        /// </summary>
        private string _poolSize = string.Empty;
        private string _winnerTntId = string.Empty;
        private string _winnerName = string.Empty;
        private string _communityBonusAmt = string.Empty;

        /// <summary>
        /// Not asset-bound; setupTickerComponent creates it from the component's text element the
        /// first time a ticker component is set up.
        /// </summary>
        public CoinTextMeterView jackpotTickerlabel;

        public ViewConfig viewConfig;
        /// <summary>
        /// Set when a timer component has killViewWithMe; onTimerOver then asks for the lobby again
        /// instead of only hiding the timer.
        /// </summary>
        private bool _timerComponentToDestroyView; 
        public LobbyContainerView _parent;
        /// <summary>
        /// Set in onInitialize when the banner image cannot be assigned to bannerAnchor.
        /// </summary>
        public bool failed = false;
        /// <summary>
        /// The ticker made for this banner's jackpot id; Dispose removes UpdateTickerLabel from it.
        /// </summary>
        private JackpotTicker _jackpotTicker;

        [Asset(reference = "assetReference")]
        public override DisplayElement element { 
            get { return _element; } 
            set { _element = value; } 
        }

        [Inject]
        public JackpotManager _jackpotMgr { get; set; }

        [Inject]
        public JackpotsModel _jackpotModel { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Both asset references are assigned before setup(NAME, true) at the end. Community bonus
        /// banners are also forced to dismiss on click before setup runs.
        /// </summary>
        public void init(ViewConfig view, LobbyContainerView parent)
        {
            _parent = parent;
            viewConfig = view;

            // The null check on _slotIconLoadingView keeps a second init call from creating
            // another spinner.
            if (slotIconAnchor != null && _slotIconLoadingView == null)
            {
                _slotIconLoadingView = DisplayElementUtils.createView<LobbyLoadingView>("slotIconSpinner", null, null, this);
                _slotIconLoadingView.setup("slotIconSpinner");
                _slotIconLoadingView.callWhenInitialized(initSlotIconLoadingView);
            }

            if (isViewOfRewardType() && isViewOfJackpotCommunityRewardType())
            {
                viewConfig.onClickDismissSpecified = true;
                viewConfig.onClickDismiss = true;
                // The spinner's init callback, initLoadingView, decides whether to start the
                // external loading now or to leave it to initContentView.
                _picLoadingView = DisplayElementUtils.createView<LobbyLoadingView>("picSpinner", null, null, this);
                _picLoadingView.setup("picSpinner");
                _picLoadingView.callWhenInitialized(initLoadingView);
            }

            imageAssetReference = new AssetReference(viewConfig.imagePackFile, viewConfig.image, viewConfig.imagePackFile);
            assetReference = new AssetReference(PACK, viewConfig.layoutName, PACK);
            setup(NAME, true);
        }

        /// <summary>
        /// If the view is already ready the community bonus setup starts here. If not, the flag is
        /// set so that initContentView takes that path once the view initializes.
        /// </summary>
        private void initLoadingView(object[] args)
        {
            if (isReady)
            {
                setupJackpotCommunityRewardView();
            }
            else
            {
                _requiresDownloadingFromExternalResources = true;
            }
        }

        /// <summary>
        /// Shows the spinner in the pic anchor and opens a Barrier with one pending task.
        /// Completing that task runs removeLoadingIconAndSetupCallbacksAndComponents. The barrier
        /// must exist before the downloads start, because fetchFBImage can complete the task at
        /// once when there is no picture id.
        /// </summary>
        private void setupJackpotCommunityRewardView()
        {
            toggleChildElements(false);
            pic.setView(_picLoadingView, true);
            _picLoadingView.toggle(true);
            
            _barrier = new Barrier();
            _barrier.addPendingTask("onImageAndTextComponentsLoaded");
            _barrier.onComplete = removeLoadingIconAndSetupCallbacksAndComponents;
            initExternalDownloadingForJackpotCommunityBonusComponents();
        }

        /// <summary>
        /// The timer stays hidden until setupTimerComponent decides to show it. A negative result
        /// from setAssetByReference counts as failure: the banner is flagged, the anchor's
        /// reference is cleared, the parent is told, and no content setup is scheduled.
        /// </summary>
        protected override void onInitialize()
        {
            base.onInitialize();

            if (timerView != null)
            {
                timerView.element.visible = false;
            }

            if (bannerAnchor.setAssetByReference(imageAssetReference) < 0)
            {
                failed = true;
                bannerAnchor.clearCurrentAssetReference();
                _parent.setContentFailed();
            }
            else
            {
                callWhenInitialized(initContentView);
            }
        }

        /// <summary>
        /// Puts the slot icon spinner into its anchor and shows it until onIconCreated swaps in the
        /// real icon.
        /// </summary>
        private void initSlotIconLoadingView(object[] args)
        {
            if (slotIconAnchor != null)
            {
                slotIconAnchor.setView(_slotIconLoadingView, true);
                _slotIconLoadingView.toggle(true);
            }
        }

        /// <summary>
        /// Runs once the view is initialized. It takes the normal path unless initLoadingView ran
        /// earlier and deferred the community bonus setup to this point.
        /// </summary>
        private void initContentView(object[] args)
        {
            if (!_requiresDownloadingFromExternalResources)
            {
                setupCallbacksAndComponents();
            }
            else
            {
                setupJackpotCommunityRewardView();
            }
        }

        /// <summary>
        /// The ticker label is reset to 0 before setupComponents runs, so a ticker component can
        /// then write its starting value over it.
        /// </summary>
        private void setupCallbacksAndComponents()
        {
            if (viewClick != null && _isClickable)
            {
                viewClick.setClickEvent(LOBBY_CONTENT_CLICK_EVENT);
                viewClick.setPressEvent(LOBBY_CONTENT_PRESSED_EVENT);
                viewClick.setReleaseEvent(LOBBY_CONTENT_RELEASED_EVENT);
            }

            if (jackpotTickerlabel != null)
            {
                jackpotTickerlabel.currentValue = 0;
                jackpotTickerlabel.forceTrailingZeros(false);
            }

            if (pjLightsAnim != null)
            {
                pjLightsAnim.playDisplayState("anim");
            }

            if (celebrationPJAnim != null)
            {
                celebrationPJAnim.playDisplayState("anim");
            }

            setupSlotIcon();
            setupComponents();
        }

        /// <summary>
        /// Barrier completion handler. It hides the picture spinner and clears the deferral flag
        /// before the normal setup runs.
        /// </summary>
        private void removeLoadingIconAndSetupCallbacksAndComponents(IEvent event_)
        {
            if (_picLoadingView != null)
            {
                _picLoadingView.toggle(false);
            }

            toggleChildElements(true);
            _requiresDownloadingFromExternalResources = false;
            setupCallbacksAndComponents();
        }

        private void toggleChildElements(bool isVisible)
        {
        }
        
        /// <summary>
        /// Does nothing when the layout has no hit area. The flag is stored for a later
        /// setupCallbacksAndComponents call, and the press and release events stay as they are.
        /// </summary>
        public void setContentClickable(bool isClickable)
        {
            if (viewClick == null)
            {
                return;
            }

            _isClickable = isClickable;

            if (isClickable)
            {
                viewClick.setClickEvent(LOBBY_CONTENT_CLICK_EVENT);
            }
            else
            {
                viewClick.clearClickEvent();
            }
        }

        /// <summary>
        /// The list index also picks the text element, so the component at index i writes to
        /// "txt_comp0" + (i + 1). For example, i = 0 gives "txt_comp01". Types other than timer,
        /// text and ticker are skipped.
        /// </summary>
        private void setupComponents()
        {
            for (int i = 0; i < viewConfig.components.Count; i++)
            {
                ComponentConfig component = viewConfig.components[i];

                // content can miss component type, we currently had to add for jackpot since it used 
                // to have only one component fixed in the anchor_ticker for ticker component.
                if (string.IsNullOrEmpty(component.componentType))
                {
                    continue;
                }

                switch (component.componentType)
                {
                    case "timer":
                        setupTimerComponent(component);
                        break;
                    case "text":
                        setupTextComponent(component, i);
                        break;
                    case "ticker":
                        setupTickerComponent(component, i);
                        break;
                }
            }
        }

        /// <summary>
        /// Only jackpot and tournament banners with a slotId get an icon. Its asset name is
        /// "_SlotsIcons_" plus the id, so slotId "123" loads "_SlotsIcons_123". The icon view is
        /// passed to onIconCreated as args[0].
        /// </summary>
        private void setupSlotIcon()
        {
            if (viewConfig.viewType.Equals("jackpot") || viewConfig.viewType.Equals("tournament"))
            {
                if (!string.IsNullOrEmpty(viewConfig.slotId))
                {
                    CollectiblesScreenUIItemView iconView = DisplayElementUtils.createView<CollectiblesScreenUIItemView>("CollectiblesScreenUIItemView");
                    iconView.setupCollectiblesScreenUIItemView("slotgame_icons", "_SlotsIcons_" + viewConfig.slotId, "slotgame_icons", false);
                    iconView.callWhenInitialized(onIconCreated, iconView);
                }
            }
        }

        /// <summary>
        /// The spinner is hidden even when the argument is not an icon view or there is no anchor
        /// to hold it.
        /// </summary>
        private void onIconCreated(object[] args)
        {
            if (_slotIconLoadingView != null)
            {
                _slotIconLoadingView.toggle(false);
            }

            CollectiblesScreenUIItemView iconView = args[0] as CollectiblesScreenUIItemView;
            if (iconView != null && slotIconAnchor != null)
            {
                slotIconAnchor.clear();
                slotIconAnchor.setView(iconView);
            }
        }

        /// <summary>
        /// Each call first zeroes the manager's FinalJackpotPrizePool, including for reward
        /// deeplinks, which then return without building a ticker.
        /// </summary>
        private void setupTickerComponent(ComponentConfig component, int index)
        {
            if (_jackpotMgr.FinalJackpotPrizePool != 0)
                _jackpotMgr.FinalJackpotPrizePool = 0;

            if (viewConfig.deeplinkSpecified && viewConfig.deeplink.Contains(LOBBY_VIEW_REWARD_DEEPLINK))
            {
                return;
            }

            //to create jackpot ticker only when viewtype is jackpot
            if (viewConfig.viewType.Equals("jackpot"))
            {
                // Each "id" property creates a ticker, and _jackpotTicker keeps the last one. The
                // label listener, pool size and increment rate are attached only when the model
                // has an active jackpot for that id.
                List<KeyValues> propertyList = viewConfig.properties;
                for (int count = 0; count < propertyList.Count; count++)
                {
                    KeyValues kvPair = propertyList[count];
                    if (kvPair.key.Equals("id"))
                    {
                        string jackpotId = kvPair.values[0];
                        _jackpotTicker = _jackpotMgr.CreateJackpotTicker(jackpotId);
                        if (_jackpotTicker != null && _jackpotModel != null && _jackpotModel.getActiveJackpotModelByJackpotId(jackpotId) != null)
                        {
                            _jackpotTicker.UpdateLabel.AddListener(UpdateTickerLabel);
                            _jackpotTicker.ActualPrizePoolValue = _jackpotModel.getActiveJackpotModelByJackpotId(jackpotId).poolSize;
                            _jackpotTicker.RateOfIncrement = _jackpotModel.getActiveJackpotModelByJackpotId(jackpotId).minTickerIncrementRate;
                        }
                    }
                }
            }

            // When the property has no values, initialValue becomes null; TryParse then fails and
            // the label starts at 0.
            string initialValue = string.Empty;

            foreach (KeyValues kvPair in component.properties)
            {
                switch (kvPair.key)
                {
                    case "initialValue":
                        initialValue = kvPair.values.Count > 0 ? kvPair.values[0] : null;
                        break;
                }
            }

            // The label is created from the component's text element only when none exists yet,
            // and later calls reuse it.
            if (jackpotTickerlabel == null)
            {
                IDisplayElement anchorObject = element.getChildElementByName("txt_comp0" + Convert.ToString(index + 1));
                jackpotTickerlabel = DisplayElementUtils.createViewFromElement<CoinTextMeterView>(anchorObject);
                jackpotTickerlabel.setup("jackpotBannerTicker", false);
                jackpotTickerlabel.currentValue = 0;
                jackpotTickerlabel.forceTrailingZeros(false);
            }

            // A ticker whose CurrentPrizePoolValue is still 0 seeds the label from the config:
            // "1500.5" gives 1500.5, and unparsable text gives 0. Otherwise the ticker's own value
            // is shown.
            if (_jackpotTicker != null)
            {
                // assigning the current value from server to ticker since the value wouldn't change if we call initial set value to ticker after update label.
                if (_jackpotTicker.CurrentPrizePoolValue == 0)
                {
                    double value = 0;
                    double.TryParse(initialValue, out value);
                    jackpotTickerlabel.currentValue = value;
                }
                else
                {
                    jackpotTickerlabel.currentValue = _jackpotTicker.CurrentPrizePoolValue;
                }
            }
        }

        /// <summary>
        /// Listener for the ticker's UpdateLabel. It moves the label toward the new pool value only
        /// while a label exists.
        /// </summary>
        private void UpdateTickerLabel(ulong poolValue)
        {
            if (jackpotTickerlabel != null)
            {
                jackpotTickerlabel.setNextValue(poolValue, 1);
            }
        }

        /// <summary>
        /// localized becomes false only when the first value is exactly "false". An empty value
        /// list gives true, and a missing key leaves it false. An empty message list sets message
        /// to null.
        /// </summary>
        private void setupTextComponent(ComponentConfig component, int index)
        {
            bool localized = false;
            string message = string.Empty;
            foreach (KeyValues kvPair in component.properties)
            {
                switch (kvPair.key)
                {
                    case "localized":
                        string isLocalized = kvPair.values.Count > 0 ? kvPair.values[0] : null;
                        if (isLocalized != null && isLocalized.Equals("false"))
                        {
                            localized = false;
                        }
                        else
                        {
                            localized = true;
                        }
                        break;
                    case "message":
                        message = kvPair.values.Count > 0 ? kvPair.values[0] : null;
                        break;
                }
            }

            IDisplayElement anchorObject = element.getChildElementByName("txt_comp0" + Convert.ToString(index + 1));

            // A missing text element is logged and the component skipped, which leaves the other
            // components unaffected.
            if (anchorObject == null)
            {
                Logger.LogError (LogGroups.Assets, "Trying to create a lobby content " + viewConfig.layoutName + 
                    " with text component present in the config but with wrong layout type. Make sure the layout specified for view type " + 
                    viewConfig.viewType + " is correct ");
                return;
            }
            // If the element's view is not a TextView, nothing is written.
            TextView iconMeterView = (anchorObject as DisplayElement).view as TextView;
            if (iconMeterView != null)
            {
                iconMeterView.textLocalizationEnabled = localized;
                iconMeterView.text = message;
            }
        }

        /// <summary>
        /// Both times must be present; they are read as Unix timestamps with Convert.ToInt64.
        /// killViewWithMe is recorded before the expiry check. An expired timer stays hidden. A
        /// started timer counts down the remaining time. A timer that has not started yet gets an
        /// alarm at the start time that runs the full span. For example, with start 5000 ms away
        /// and end 65000 ms away, the alarm fires after 5000 and counts down 60000.
        /// </summary>
        private void setupTimerComponent(ComponentConfig component)
        {
            string startTime = string.Empty;
            string endTime = string.Empty;
            foreach (KeyValues kvPair in component.properties)
            {
                switch (kvPair.key)
                {
                    case "starttime":
                        startTime = kvPair.values.Count > 0 ? kvPair.values[0] : null;
                        break;
                    case "endtime":
                        endTime = kvPair.values.Count > 0 ? kvPair.values[0] : null;
                        break;
                }
            }

            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                DateTime startTimeDateTime = ServerTime.Instance.UnixTimeStampToDateTime(Convert.ToInt64(startTime));
                DateTime endTimeDateTime = ServerTime.Instance.UnixTimeStampToDateTime(Convert.ToInt64(endTime));
                double timerTextStartValue = 0;
                double currentTimeToStartTime = startTimeDateTime.Subtract(ServerTime.Instance.getDateTime()).TotalMilliseconds;
                double currentTimeToEndTime = endTimeDateTime.Subtract(ServerTime.Instance.getDateTime()).TotalMilliseconds;

                if (component.killViewWithMe)
                {
                    _timerComponentToDestroyView = true;
                }

                if (currentTimeToEndTime <= 0)
                {
                    return;
                }

                timerView.element.visible = true;

                if (currentTimeToStartTime <= 0)
                {
                    timerTextStartValue = currentTimeToEndTime;
                    startTimerComponent(timerTextStartValue);
                }
                else
                {
                    timerTextStartValue = endTimeDateTime.Subtract(startTimeDateTime).TotalMilliseconds;
                    TimerPlus.startAlarm((float)Math.Abs(currentTimeToStartTime), startTimerComponent, timerTextStartValue);
                }
            }
        }

        /// <summary>
        /// Takes an object because TimerPlus.startAlarm passes its data through; the value is
        /// always the double worked out in setupTimerComponent.
        /// </summary>
        private void startTimerComponent(object time)
        {
            timerView.setupAndStartTimer((double)time, onTimerOver);
        }

        /// <summary>
        /// Ends the timer in one of two ways: a lobby refresh request for killViewWithMe timers, or
        /// hiding the timer. In both cases the timer is stopped afterwards.
        /// </summary>
        private void onTimerOver()
        {
            if (_timerComponentToDestroyView)
            {
                dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby", null, null, null, null));
            }
            else
            {
                timerView.element.visible = false;
            }

            timerView.stopTimer();
        }

        /// <summary>
        /// True only when a deeplink is specified and it contains the reward text.
        /// </summary>
        private bool isViewOfRewardType()
        {
            if (viewConfig.deeplinkSpecified && viewConfig.deeplink.Contains(LOBBY_VIEW_REWARD_DEEPLINK))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checked only after isViewOfRewardType in init, so the deeplink is already known to be
        /// specified there.
        /// </summary>
        private bool isViewOfJackpotCommunityRewardType()
        {
            if (viewConfig.deeplink.Contains(LOBBY_VIEW_REWARD_JACKPOT_COMMUNITY_BONUS))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bridges the two possible orders of initLoadingView and initContentView;
        /// removeLoadingIconAndSetupCallbacksAndComponents clears it.
        /// </summary>
        private bool _requiresDownloadingFromExternalResources;
        /// <summary>
        /// Holds the single "onImageAndTextComponentsLoaded" task. It is completed on every exit of
        /// fetchFBImage: the loaded callback, the exception path, or a missing id.
        /// </summary>
        private Barrier _barrier;
        /// <summary>
        /// Reads the first value of each known property key, and a repeated key overwrites the
        /// earlier value. Any deeplink parameter containing "coins" gives the text after its '=',
        /// so "reward-player&amp;jackpotCommunityBonus&amp;coins=2500" yields "2500".
        /// </summary>
        private void initExternalDownloadingForJackpotCommunityBonusComponents()
        {
            string winnerFBid = string.Empty;
            List<KeyValues> propertyList = viewConfig.properties;
            for (int count = 0; count < propertyList.Count; count++)
            {
                KeyValues kvPair = propertyList[count];
                if (kvPair.key.Equals("poolSize"))
                {
                    _poolSize = kvPair.values[0];
                }
                else if (kvPair.key.Equals("winnerTntId"))
                {
                    _winnerTntId = kvPair.values[0];
                }
                else if (kvPair.key.Equals("winnerName"))
                {
                    _winnerName = kvPair.values[0];
                }
                else if (kvPair.key.Equals("winnerFBId"))
                {
                    winnerFBid = kvPair.values[0];
                }
            }

            string deeplink = viewConfig.deeplink;
            string[] deeplinkParams = deeplink.Split('&');
            foreach (string param in deeplinkParams) 
            {
                if (param.Contains("coins"))
                {
                    string[] tempArr = param.Split('=');
                    _communityBonusAmt = tempArr[1];
                }
                
            }
            fetchFBImage(winnerFBid);
        }

        // Image Download
        private Slingshot.Social.IProfilePicLoader _loader;

        /// <summary>
        /// Width of the no-picture placeholder, or 0 without one. It is used for both the width and
        /// the height of the loaded picture, so the picture is square.
        /// </summary>
        private float noPicWidth
        {
            get
            {
                float ret = 0;
                if (bitmapNoPic != null)
                {
                    ret = bitmapNoPic.displayObject.GetComponent<RectTransform>().sizeDelta.x;
                }
                return ret;
            }
        }

        /// <summary>
        /// The text fields are filled before any picture loading, so they appear whether or not the
        /// picture arrives. The literal "null" counts as no id. A thrown exception is logged and
        /// the barrier task completed, so the banner still finishes setup without a picture.
        /// </summary>
        private void fetchFBImage(string fbID)
        {
            populateCommunityBonusTextFields();

            if (!string.IsNullOrEmpty(fbID) && !fbID.Equals("null"))
            {
                try
                {
                    toggleChildElements(true);
                    _picLoadingView.toggle(true);
                    bitmapNoPic.visible = false;
                    ProfilePicLoaderCache cache = new ProfilePicLoaderCache();
                    _loader = cache.getLoaderForFacebookId(fbID);
                    _loader.onReadySignal.AddOnce(onPlayerProfilePicLoaded);
                    _loader.loadImage((int)noPicWidth, (int)noPicWidth);
                }
                catch (Exception e)
                {
                    Logger.LogError(LogGroups.Gameplay, "Jackpot Claim banner FAIL: " + e.StackTrace + " Message: " + e.Message);
                    _loader = null;
                    _barrier.completePendingTask("onImageAndTextComponentsLoaded");
                }

            }
            else
            {
                _picLoadingView.toggle(false);
                _loader = null;
                _barrier.completePendingTask("onImageAndTextComponentsLoaded");
            }
        }

        /// <summary>
        /// Runs once through AddOnce. A disposed view or a cleared loader skips showing the
        /// picture, but the barrier task is still completed.
        /// </summary>
        private void onPlayerProfilePicLoaded()
        {
            if (!isDisposed && _loader != null)
            {

                IDisplayElement picElement = _loader.createDisplayElement();

                picElement.width = noPicWidth;
                picElement.height = noPicWidth;
                // Just in case it hasn't been cleared before
                if (pic != null)
                {
                    pic.clear();
                    pic.setDisplayElement(picElement);
                }
            }
            _barrier.completePendingTask("onImageAndTextComponentsLoaded");
        }

        /// <summary>
        /// The same double is reused: TryParse sets it to 0 on failure, so a bad bonus amount shows
        /// 0 instead of the pool size. The ticker label switches to localized text mode and shows
        /// the "winner_ticker" key.
        /// </summary>
        private void populateCommunityBonusTextFields()
        {
            if (jackpotWinnerNameLabel != null)
            {
                jackpotWinnerNameLabel.text = _winnerName;
            }
            double value = 0;
            double.TryParse(_poolSize, out value);
            if (jackpotWinningAmtLabel != null)
            {
                jackpotWinningAmtLabel.setNextValue(value, 1);
            }
            double.TryParse(_communityBonusAmt, out value);
            if (jackpotCommunityBonusAmtLabel != null)
            {
                jackpotCommunityBonusAmtLabel.setNextValue(value, 1);
            }
            if (jackpotTickerlabel != null)
            {
                jackpotTickerlabel.textLocalizationEnabled = true;
                jackpotTickerlabel.isText = true;
                jackpotTickerlabel.text = "winner_ticker";
            }
            if (claimButton != null)
            {
                claimButton.textLocalizationEnabled = true;
                claimButton.labelText = "jackpot_claim";
            }
        }

        #endregion

        #region Public Methods

        public string containerId { get; set; }
        /// <summary>
        /// The raw coin text taken from the deeplink; it stays empty unless the community bonus
        /// path ran.
        /// </summary>
        public string CommunityBonusAmount
        {
            get
            {
                return _communityBonusAmt;
            }
        }

        #endregion

        #region MonoBehaviour Methods

        /// <summary>
        /// Each frame advances every ticker in the manager's list, not only the one this banner
        /// created.
        /// </summary>
        public override void Update()
        {
            List<JackpotTicker> tickerList = _jackpotMgr.GetTickersList();
            for (int index = 0; index < tickerList.Count; index++)
            {
                tickerList[index].Update();
            }
        }

        /// <summary>
        /// The label listener is removed before the ticker reference is dropped, so the ticker no
        /// longer writes to this view. The spinners are disposed before base.Dispose runs.
        /// </summary>
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            if (_jackpotTicker != null)
            {
                _jackpotTicker.UpdateLabel.RemoveListener(UpdateTickerLabel);
                _jackpotTicker = null;
            }

            if (_picLoadingView != null)
            {
                _picLoadingView.Dispose(calledFromOnDestroy);
            }
            
            if (_slotIconLoadingView != null)
            {
                _slotIconLoadingView.Dispose(calledFromOnDestroy);
                _slotIconLoadingView = null;
            }
            
            base.Dispose(calledFromOnDestroy);
        }
        #endregion

        /// <summary>
        /// Applies the state to claimButton if present, else btnContinue, and returns whether
        /// either button was found.
        /// </summary>
        public bool bannerContainButton(UIButtonState changeButtonState)
        {
            if (claimButton != null)
            {
                claimButton.changeState(changeButtonState);
                return true;
            }
            else if (btnContinue != null)
            {
                btnContinue.changeState(changeButtonState);
                return true;
            }
            return false;
        }
    }
}
