namespace Slingshot.Game
{
    using System;
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using strange.extensions.dispatcher.eventdispatcher.api;

    /// <summary>
    /// This class represents the narrative dialog view that is shown as the player completes quests. 
    /// </summary>
    public class QuestNarrativeDialogView : UIDialogView , IViewBlocksAndroidBackButton
    {
        /// <summary>
        /// The name.
        /// </summary>
        public const string NAME = "QuestNarrativeDialogView";

        /// <summary>
        /// The claim button press.
        /// </summary>
        public const string CLAIM_BUTTON_PRESS = "QuestNarrativeDialogView_ClaimButtonPress";

        /// <summary>
        /// The name of the panel.
        /// </summary>
        private const string PANEL_NAME = "ScreenNarrativeQuestCompleted";

        /// <summary>
        /// The close button press event.
        /// </summary>
        public const string CLOSE_BUTTON_PRESS = "QuestNarrativeDialogView_CloseButtonPress";

        /// <summary>
        /// The asset ref.
        /// </summary>
        public IAssetReference assetReference;

        /// <summary>
        /// The transition anim element.
        /// </summary>
        [Asset(parent = "element", name = "position")]
        public IDisplayElement transitionAnimElement;

        /// <summary>
        /// The panel anim element.
        /// </summary>
        [Asset(parent = "transitionAnimElement", name = "panel")]
        public IDisplayElement panelAnimElement;

        /// <summary>
        /// The lable title.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelTitle")]
        public TextView lableTitle;

        /// <summary>
        /// The quest's name label.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelQuestName")]
        public TextView labelQuestName;

        /// <summary>
        /// The completed label.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelCompleted")]
        public TextView labelCompleted;

        /// <summary>
        /// The name of the reward given for completing the quest.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelRewards")]
        public TextView labelRewards;

        /// <summary>
        /// The text describing what's the type of reward.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelRewardsDescription")]
        public TextView labelRewardsDescription;

        /// <summary>
        /// The number of the reward earned
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "labelRewardAmt")]
        public TextView labelRewardAmt;

        /// <summary>
        /// The button for the player to claim the reward
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "btnClaim")]
        public UIButton btnClaim;

        /// <summary>
        /// The close button.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "btnClose")]
        public UIButton btnClose;

        /// <summary>
        /// The icon anchor.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "anchorIcon")]
        public AnchorView anchorIcon;

        /// <summary>
        /// The currency anchor.
        /// </summary>
        [Asset(parent = "panelAnimElement", name = "anchorCurrency")]
        public AnchorView anchorCurrency;

        /// <summary>
        /// The on close callback.
        /// </summary>
        private Action _onCloseCallback;

        /// <summary>
        /// The pack name for quest icons.
        /// </summary>
        private const string QUEST_ICON_PACK = "questIcons";        

        /// <summary>
        /// Gets or sets the asset manager.
        /// </summary>
        /// <value>The asset manager.</value>
        [Inject]
        public AssetManager _assetManager { get; set; }

        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <value>The element.</value>
        [Asset(reference = "assetReference")]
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

        /// <summary>
        /// Raises the initialize event.
        /// </summary>
        protected override void onInitialize()
        {
            // call the base handler so the dialog is set up
            base.onInitialize();

            // setup the animation display states          
            transitionAnimElement.setUpDisplayState("intro");
            // Both display states are prepared here so that playIntro and playOutro can play them
            // later by name.
            transitionAnimElement.setUpDisplayState("outro");
            
            // turn off the buttons
            btnClaim.hide();
            // The buttons stay hidden and have no click events until the intro finishes, so the
            // player can't claim or close mid-animation.
            btnClose.hide();
        }

        /// <summary>
        /// Plays the intro animation. 
        /// </summary>
        public void playIntro()
        {
            // Plays the intro once at normal speed; the buttons only become usable in
            // onIntroComplete.
            transitionAnimElement.playDisplayState("intro", onIntroComplete, 1, 1f);
        }

        /// <summary>
        /// All actions to be performed after the view is shown onscreen.
        /// </summary>
        /// <param name="element">Element.</param>
        public void onIntroComplete(IDisplayElement element)
        {
            enableButtons();
        }

        /// <summary>
        /// Plays the outro animation.
        /// </summary>
        /// <param name="callback">Callback.</param>
        public void playOutro(Action callback = null)
        {
            // Stores the callback for onOutroComplete; a later call before the outro ends replaces
            // it.
            _onCloseCallback = callback;            
            transitionAnimElement.playDisplayState("outro", onOutroComplete, 1, 1f);
        }

        /// <summary>
        /// All actions to be performed after the outro animation has finished.
        /// </summary>
        /// <param name="element">Element.</param>
        public void onOutroComplete(IDisplayElement element)
        {
            // The dialog is closed first and the caller's callback runs after it, so the callback
            // sees the dialog already closed.
            close();
            
            if (_onCloseCallback != null)
            {
                _onCloseCallback();
            }
        }

        /// <summary>
        /// Raises the placed in front event.
        /// </summary>
        public override void onPlacedInFront()
        {
            base.onPlacedInFront();

            // Placing in front can happen before the assets are bound, so the intro waits until
            // initialization is done.
            callWhenInitialized(animateIn);
        }

        /// <summary>
        /// Plays the window's animation.
        /// </summary>
        /// <param name="args">Arguments.</param>
        private void animateIn(params object[] args)
        {
            playIntro();
        }

        /// <summary>
        /// Enables the buttons.
        /// </summary>
        public void enableButtons()
        {
            // The click events are set here rather than in onInitialize, so presses only fire once
            // the intro has ended.
            btnClaim.setClickEvent(CLAIM_BUTTON_PRESS);
            btnClaim.show();

            btnClose.setClickEvent(CLOSE_BUTTON_PRESS);
            btnClose.show();
        }

        /// <summary>
        /// Handler for showing the quest icon.
        /// </summary>
        /// <param name="event_">Event.</param>
        private void showQuestIcon(IEvent event_ = null)
        {
            
        }
    }
}
