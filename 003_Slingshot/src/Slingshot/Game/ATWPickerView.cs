/*
 * Builds and drives the picker bonus screen. setupScreen injects dependencies, resolves the picker
 * config from the navigation destination and builds the screen and avatar asset references before
 * the base setup runs. onInitialize then creates the ambient animation, the pick grid, the HUD for
 * the model's mode and the avatar, and starts the idle states. The grid fills itself with one
 * pickable view per award of pickers[0] once it has initialized. The public play, reveal and reset
 * methods then walk those views by award index, and update refreshes only the HUD views that the
 * current mode created.
 */
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;

using System;
using Torlador.Assets;



namespace Slingshot.Game
{
    public class ATWPickerView : MediatedScreenLayerView
    {
        /// <summary>
        /// Named by the string "assetRef" in the Asset attribute on element, so the field name and
        /// that string must stay in step.
        /// </summary>
        public IAssetReference assetRef;
        /// <summary>
        /// Named by string in the Asset attribute on avatar. It is set in setupScreen.
        /// </summary>
        public IAssetReference avatarRef;
        private calvetra.cascade.proto.ATWPickerConfig _config;

        // Grid related
        private ATWPickableGridView _pickableGridView;
        /// <summary>
        /// Built in setupScreen from the layout pack and the injected pickerModel. It makes the
        /// plain, expose and strike versions of each award's view.
        /// </summary>
        private ATWAwardItemViewFactory _awardItemViewFactory;

        // Ambient animations
        private ATWPickableAnimation _ambientAnimations;

        // Layout Anchor Views
        [Asset(parent = "element", name = "anchorLayout")]
        public AnchorView layoutAnchor;
        /// <summary>
        /// Used when the award count is divisible by neither 5 nor 4.
        /// </summary>
        [Asset(parent = "element", name = "anchorLayout3")]
        public AnchorView layoutAnchor3;
        /// <summary>
        /// Used when the award count is divisible by 4 but not by 5.
        /// </summary>
        [Asset(parent = "element", name = "anchorLayout4")]
        public AnchorView layoutAnchor4;

        // HUD Anchor Views
        [Asset(parent = "element", name = "anchorHUD_L")]
        public AnchorView hudLeftAnchor;
        [Asset(parent = "element", name = "anchorHUD_C")]
        public AnchorView hudMidAnchor;
        [Asset(parent = "element", name = "anchorHUD_R")]
        public AnchorView hudRightAnchor;

        // Instructions Anchor View
        [Asset(parent = "element", name = "anchorInstructions")]
        public AnchorView instructionsAnchor;

        // Avatar Anchor Views
        [Asset(parent="element", name="anchorMrM1")]
        public AnchorView avatarAnchorMrM1;

        /// <summary>
        /// Holds the avatar in its happy or idle pose; avatarAnchorMrM1 holds it during the
        /// entrance.
        /// </summary>
        [Asset(parent = "element", name = "anchorMrM2")]
        public AnchorView avatarAnchorMrM2;

        /// <summary>
        /// Switched to the "idle" display state at the end of onInitialize.
        /// </summary>
        [Asset(parent = "element", name = "tweenable")]
        public IDisplayElement tweenContainer;

        // Avatar
        [Asset(reference = "avatarRef", manualAddChild="true")]
        public AvatarView avatar;

        // HUD Elements
        private ATWPicksRemainingView _atwPicksRemainingView;
        /// <summary>
        /// The HUD views below stay null unless setupHud creates them for the current mode, and
        /// each update and offer method checks for null before using one.
        /// </summary>
        private ATWWinningsAmountView _atwWinningsAmountView;
        private ATWStrikesView _atwStrikeView;
        private ATWOfferModeControlsView _atwOfferModeControlsView;       // for refusing a retry
        private ATWMultiplierView _atwMultiplierView;

        // Avatar Controller
        private PickerMrDalvatiaController _avatarController;
        /// <summary>
        /// Taken from path.destination; it is also the id used to look up the config.
        /// </summary>
        private string _pickerName;


        /// <summary>
        /// Hides the base member of the same name with its own injected property.
        /// </summary>
        [Inject]
        public new CascadeConfigModel cascadeConfigModel { get; set; }

        //------------------------------------------------------------------------------
        override public void setupScreen(IScreenNavigationPath path = null,
                                          string name = null,
                                          bool isInteractive = false)
        {
            // Injection has to happen first, since the next lines read cascadeConfigModel and the
            // factory below needs pickerModel.
            injectionBinder.injector.Inject(this);

            _pickerName = path.destination;
            _config = cascadeConfigModel.getATWPickerConfigById(_pickerName);

            // Both asset references are set before base.setupScreen is called.
            assetRef = new AssetReference(_config.resourcesPack, "ScreenBonusPicker", _config.resourcesPack);
            _awardItemViewFactory = new ATWAwardItemViewFactory(_config.layoutPack, pickerModel);

            string avatarAssetPack = _config.avatarPack;
            avatarRef = new AssetReference(avatarAssetPack, "MrDalvatia", avatarAssetPack);
            
            base.setupScreen(path, name, isInteractive);
        }

        //------------------------------------------------------------------------------
        [Asset(reference = "assetRef")]
        override public DisplayElement element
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

        //------------------------------------------------------------------------------
        override protected void onInitialize()
        {
            // The base initialization runs first so the Asset-bound anchors and containers used
            // below are in place before the grid, HUD and avatar attach to them.
            base.onInitialize();

            // Load the ambient animations
            _ambientAnimations = new ATWPickableAnimation(element);

            setupGridView();
            setupHud();
            setUpAvatar();

            tweenContainer.playDisplayState("idle");
            _ambientAnimations.playDisplayState("idle");
        }


        //------------------------------------------------------------------------------
        override public void onAddedToView(View view)
        {
            base.onAddedToView(view);

            // Only development builds record when the picker loading transition ends.
            if(BuildGlobalProperties.isDevelopment)
            {
                CheatManager.addEndTransitionTime("Loading_ATW_Picker");
            }
        }

        //------------------------------------------------------------------------------
        [Inject]
        public PickerModel pickerModel { get; set; }

        //------------------------------------------------------------------------------
        private void setUpAvatar()
        {
            // An avatar with an "entrance" pose starts at avatarAnchorMrM1 and plays the entrance;
            // otherwise it goes straight to avatarAnchorMrM2 and idles.
            bool canDoEntrance = avatar.hasPose("entrance");
            _avatarController = new PickerMrDalvatiaController(avatar, canDoEntrance);

            if (canDoEntrance)
            {
                setAvatarToEntranceAnchor();
                _avatarController.doEntrance();
            }
            else
            {
                setAvatarToHappyAnchor();
                _avatarController.doIdle();
            }

            // With blocksRaycasts off, neither avatar anchor nor its children take UI raycasts, so
            // touches over the avatar reach what lies underneath.
            CanvasGroup mrmC1 = avatarAnchorMrM1.element.addComponent<CanvasGroup>();
            mrmC1.blocksRaycasts = false;
            mrmC1.interactable = false;
            CanvasGroup mrmC2 = avatarAnchorMrM2.element.addComponent<CanvasGroup>();
            mrmC2.blocksRaycasts = false;
            mrmC2.interactable = false;
        }

        //------------------------------------------------------------------------------
        public void setAvatarToEntranceAnchor()
        {
            // Clearing the other anchor first keeps the avatar attached to exactly one of the two
            // anchors.
            avatarAnchorMrM2.clear();
            avatarAnchorMrM1.setView(avatar);
        }

        //------------------------------------------------------------------------------
        public void setAvatarToHappyAnchor()
        {
            avatarAnchorMrM1.clear();
            avatarAnchorMrM2.setView(avatar);
        }

        //------------------------------------------------------------------------------
        public void playPositiveSometimes()
        {
            // The happy reaction plays only when the random value is above 0.1, so results at or
            // below it leave the avatar as it is.
            if (RandomNumberGeneratorUtil.getRandom() > 0.1)
            {
                setAvatarToHappyAnchor();
                _avatarController.doHappy();
            }
        }

        //------------------------------------------------------------------------------
        private void setupGridView()
        {
            // Only the first picker's award count is used, and it decides both the layout asset
            // and the anchor.
            int pickablesInLevel = pickerModel.pickers[0].awards.Count;

            string layoutAsset = determineWhichLayoutToUse(pickablesInLevel);
            _pickableGridView = DisplayElementUtils.createView<ATWPickableGridView>();
            _pickableGridView.setup(_config.layoutPack, layoutAsset);

            // The anchor follows the same divisibility test as the layout. SetAsLastSibling moves
            // it to the end of its parent's children, which draws it above its sibling anchors.
            AnchorView gridAnchor = determineWhichAnchorToUse(pickablesInLevel);
            gridAnchor.setView(_pickableGridView);
            gridAnchor.gameObject.transform.SetAsLastSibling();

            // Pickable views are added only after the grid has initialized; see
            // onGridViewInitialized.
            _pickableGridView.callWhenInitialized(onGridViewInitialized);
        }

        //------------------------------------------------------------------------------
        private void setupHud()
        {
            // An unrecognised modeType creates no HUD views, so every update step later skips
            // them. The "match" mode gets only the instructions.
            switch (pickerModel.modeType)
            {
                case "standard":
                    setupStandardHud();
                    break;
                case "match":
                    setupMatchHud();
                    break;
                case "strike":
                    setupStrikeHud();
                    break;
                case "reject":
                    setupOfferHud();
                    break;
                case "multiplier":
                    setupMultiplierHud();
                    break;
            }
        }

        //------------------------------------------------------------------------------
        private void setupInstructionsView()
        {
            ATWPickerInstructionsView instructionsView = DisplayElementUtils.createView<ATWPickerInstructionsView>();
            instructionsView.setup(pickerModel, _config);
            instructionsAnchor.setView(instructionsView);
        }

        //------------------------------------------------------------------------------
        private void setupPicksRemainingView()
        {
            _atwPicksRemainingView = DisplayElementUtils.createView<ATWPicksRemainingView>();
            _atwPicksRemainingView.setup(_config.layoutPack);
        }

        //------------------------------------------------------------------------------
        private void setupWinningsAmountView()
        {
            _atwWinningsAmountView = DisplayElementUtils.createView<ATWWinningsAmountView>();
            _atwWinningsAmountView.setup(_config.layoutPack);
        }

        //------------------------------------------------------------------------------
        private void setupStrikesView()
        {
            _atwStrikeView = DisplayElementUtils.createView<ATWStrikesView>();
            _atwStrikeView.setup(_config.layoutPack);
        }

        //------------------------------------------------------------------------------
        private void setupOfferModesView()
        {
            _atwOfferModeControlsView = DisplayElementUtils.createView<ATWOfferModeControlsView>();
            _atwOfferModeControlsView.setup(_config.layoutPack);
        }


        private void setupMultipliersView()
        {
            _atwMultiplierView = DisplayElementUtils.createView<ATWMultiplierView>();
            _atwMultiplierView.setup(_config.layoutPack);
        }
        

        //------------------------------------------------------------------------------
        private void setupStandardHud()
        {
            setupInstructionsView();
            setupPicksRemainingView();
            setupWinningsAmountView();

            hudLeftAnchor.setView(_atwPicksRemainingView);
            hudRightAnchor.setView(_atwWinningsAmountView);

            // The amount is written only once the view has initialized; later changes come through
            // update.
            _atwPicksRemainingView.callWhenInitialized(delegate(object[] args)
            {
                _atwPicksRemainingView.setAmount(pickerModel.picksAvailable);
            });
        }

        //------------------------------------------------------------------------------
        private void setupMatchHud()
        {
            setupInstructionsView();
        }

        //------------------------------------------------------------------------------
        private void setupStrikeHud()
        {
            setupInstructionsView();
            setupWinningsAmountView();
            setupStrikesView();

            // The strike view starts with the allowed count and zero strikes made;
            // updateStrikesIfApplicable refreshes both values afterwards.
            _atwStrikeView.callWhenInitialized(delegate(object[] args)
            {
                _atwStrikeView.updateAllowedStrikes(pickerModel.whammysAllowed);
                _atwStrikeView.updateStrikes(0);
            });

            hudRightAnchor.setView(_atwWinningsAmountView);
            hudLeftAnchor.setView(_atwStrikeView);
        }

        //------------------------------------------------------------------------------
        private void setupOfferHud()
        {
            // In this mode the offer controls are attached but not shown until
            // showOfferModeControls is called.
            setupInstructionsView();
            setupOfferModesView();
            hudMidAnchor.setView(_atwOfferModeControlsView);

        }

        //------------------------------------------------------------------------------
        private void setupMultiplierHud()
        {
            setupInstructionsView();
            setupMultipliersView();
            setupPicksRemainingView();
            hudRightAnchor.setView(_atwMultiplierView);
            hudLeftAnchor.setView(_atwPicksRemainingView);

            _atwMultiplierView.callWhenInitialized(delegate(object[] args)
            {
                _atwMultiplierView.updateMultipliers(pickerModel.betMultiplier, pickerModel.awardedThisLevel);
            });

            _atwPicksRemainingView.callWhenInitialized(delegate(object[] args)
            {
                _atwPicksRemainingView.setAmount(pickerModel.picksAvailable);
            });
        }

        //------------------------------------------------------------------------------
        private AnchorView determineWhichAnchorToUse(int pickablesInLevel)
        {
            // Example: 15 awards gives layoutAnchor, 12 gives layoutAnchor4 and 9 gives
            // layoutAnchor3. A count of 20 passes both tests, and the divisible-by-5 branch wins.
            AnchorView useThisAnchor = layoutAnchor3;

            if (pickablesInLevel % 5 == 0)
            {
                useThisAnchor = layoutAnchor;
            }
            else if (pickablesInLevel % 4 == 0)
            {
                useThisAnchor = layoutAnchor4;
            }

            return useThisAnchor;
        }

        //------------------------------------------------------------------------------
        private static string determineWhichLayoutToUse(int pickablesInLevel)
        {
            string useThisLayout = "ComponentLayout3";

            if (pickablesInLevel % 5 == 0)
            {
                useThisLayout = "ComponentLayout5";
            }
            else if (pickablesInLevel % 4 == 0)
            {
                useThisLayout = "ComponentLayout4";
            }

            // Example: 12 awards returns "_Components_ComponentLayout4".
            return "_Components_"+useThisLayout;
        }

        //------------------------------------------------------------------------------
        private void onGridViewInitialized(params object[] args)
        {
            // For each award this creates a pickable button and a revealed-item container, then
            // fills the container with up to three versions of the award's view.
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                ATWPickableView pickableView = DisplayElementUtils.createView<ATWPickableView>();
                // The second argument grows by 50 per index: 1000 for i = 0 and 1150 for i = 3.
                pickableView.setup(_config.resourcesPack, 1000 + i * 1000 * 0.05f);
                // When a pickable resets, updatePickableViewsAfterReset rebuilds its plain and
                // expose content.
                pickableView.resetSignal.AddListener(updatePickableViewsAfterReset);

                ATWRevealedItemContainerView pickableItemView = DisplayElementUtils.createView<ATWRevealedItemContainerView>();
                // The container stays hidden until it has initialized, so it is not seen half
                // built.
                pickableItemView.element.visible = false;
                pickableItemView.callWhenInitialized(delegate
                {
                    pickableItemView.element.visible = true;
                });

                pickableItemView.setup(_config.resourcesPack);

                // Create the item view inside the grid
                PickerResult award = pickerModel.pickers[0].awards[i];
                // The flag pairs select the plain (false, false), expose (true, false) and strike
                // (true, true) versions. Any version the factory returns as null is simply not
                // assigned.
                View gridViewAwardView = _awardItemViewFactory.makeAwardView(award, false, false);
                View gridViewAwardViewExpose = _awardItemViewFactory.makeAwardView(award, true, false);
                View gridViewAwardViewStrike = _awardItemViewFactory.makeAwardView(award, true, true);

                pickableView.assignIndex(i);
                pickableView.assignItemView(pickableItemView);

                // Assign those views to the item view to swap out based on the state of the revealed item
                if (gridViewAwardView != null)
                {
                    pickableItemView.setContent(gridViewAwardView);
                }
                if (gridViewAwardViewExpose != null)
                {
                    pickableItemView.setExposeContent(gridViewAwardViewExpose);
                }
                if (gridViewAwardViewStrike != null)
                {
                    pickableItemView.setStrikeContent(gridViewAwardViewStrike);
                }

                // Views are added in award order, so the methods below can use the same index for
                // pickableViews and pickers[0].awards.
                _pickableGridView.addPickableViewEntry(pickableView);
            }
        }

        //------------------------------------------------------------------------------
        public ATWPickableGridView pickableGridView
        {
            get
            {
                return _pickableGridView;
            }
        }

        //------------------------------------------------------------------------------
        public void update()
        {
            updatePicksRemainingIfApplicable();
            updateWinningsAmountIfApplicable();
            updateStrikesIfApplicable();
            updateMultiplierIfApplicable();
        }

        //------------------------------------------------------------------------------
        private void updatePicksRemainingIfApplicable()
        {
            if (_atwPicksRemainingView != null)
            {
                // Shows what is left, for example 5 available minus 2 made gives 3.
                _atwPicksRemainingView.updateAmount(pickerModel.picksAvailable - pickerModel.picksMade);
            }
        }

        //------------------------------------------------------------------------------
        private void updateWinningsAmountIfApplicable()
        {
            // Only coin and diamond awards change the winnings display; any other award name is
            // ignored.
            PickerAward award = pickerModel.pickedAward;
            if (award != null && _atwWinningsAmountView != null)
            {
                switch (award.name)
                {
                    case "coins":
                        _atwWinningsAmountView.updateCoins(award.count);
                        break;
                    case "diamonds":
                        _atwWinningsAmountView.updateDiamonds((long)award.count);
                        break;
                    default:
                        break;
                }
            }
        }

        //------------------------------------------------------------------------------
        private void updateStrikesIfApplicable()
        {
            if (_atwStrikeView != null)
            {
                _atwStrikeView.updateAllowedStrikes(pickerModel.whammysAllowed);
                _atwStrikeView.updateStrikes(pickerModel.whammysMade);
            }
        }

        //------------------------------------------------------------------------------
        private void updateMultiplierIfApplicable()
        {
            if (_atwMultiplierView != null)
            {
                _atwMultiplierView.updateMultipliers(pickerModel.betMultiplier, pickerModel.awardedThisLevel);
            }
        }

        //------------------------------------------------------------------------------
        public void showOfferModeControls()
        {
            if (_atwOfferModeControlsView != null)
            {
                // Runs only after the offer view has initialized. The amount is the remaining
                // retries, for example 3 allowed minus 1 used gives 2.
                _atwOfferModeControlsView.callWhenInitialized(delegate(object[] args)
                {
                    _atwOfferModeControlsView.show();
                    _atwOfferModeControlsView.setAmount(pickerModel.retriesAllowed - pickerModel.retriesUsed);
                });
            }
        }

        //------------------------------------------------------------------------------
        public void disableOfferModeControls()
        {
            if (_atwOfferModeControlsView != null)
            {
                _atwOfferModeControlsView.callWhenInitialized(delegate(object[] args)
                {
                    _atwOfferModeControlsView.setAmount(pickerModel.retriesAllowed - pickerModel.retriesUsed);
                    _atwOfferModeControlsView.disable();
                });
            }
        }

         //------------------------------------------------------------------------------
        public void shuffle(IDisplayElement element)
        {
            // Loops over the award count, so the grid must hold at least that many pickable views.
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                _pickableGridView.pickableViews[i].shuffle();
            }
        }

        //------------------------------------------------------------------------------
        public void disablePickableButtons()
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                _pickableGridView.pickableViews[i].disableButton();
            }
        }

        //------------------------------------------------------------------------------
        public void performReveal()
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                _pickableGridView.pickableViews[i].performReveal();
            }
        }

        //------------------------------------------------------------------------------
        public void playMatches(PickerResult picked)
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                PickerResult gridItem = pickerModel.pickers[0].awards[i];
                // Every grid slot with the same award name and count plays its match, including
                // the slot that was picked.
                if (gridItem.name == picked.name && gridItem.count == picked.count)
                {
                    _pickableGridView.pickableViews[i].playMatch();
                }
            }
        }

        //------------------------------------------------------------------------------
        public void playLose()
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                PickerResult award = pickerModel.pickers[0].awards[i];
                // Only slots whose award type is WHAMMY play the lose animation.
                if (award.type == PickerResultType.WHAMMY)
                {
                    _pickableGridView.pickableViews[i].playLose();
                }
            }
        }

        //------------------------------------------------------------------------------
        public void playAnticipation(IDisplayElement element)
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                _pickableGridView.pickableViews[i].playButtonAnticipation();
            }
        }

        //------------------------------------------------------------------------------
        public void updateGridItems()
        {
            for (int i = 0; i < pickerModel.pickers[0].awards.Count; i++)
            {
                ATWPickableView pickableView = _pickableGridView.pickableViews[i];
                // Resets every pickable; any that dispatch resetSignal get their content rebuilt
                // through updatePickableViewsAfterReset.
                pickableView.reset();
            }
        }

        //------------------------------------------------------------------------------
        public void updatePickableViewsAfterReset(ATWPickableView pickableView)
        {
            // The view's position in the grid gives the award index, which relies on views having
            // been added in award order.
            int pickableViewIndex = _pickableGridView.pickableViews.IndexOf(pickableView);

            ATWRevealedItemContainerView pickableItemView = pickableView.pickableItemView;

            // Create the item view inside the grid (needed for Desaturated Matches)
            PickerResult award = pickerModel.pickers[0].awards[pickableViewIndex];
            // Only the plain and expose versions are rebuilt here; the strike content set during
            // grid setup is left untouched.
            View gridViewAwardView = _awardItemViewFactory.makeAwardView(award, false, false);
            View gridViewAwardViewExpose = _awardItemViewFactory.makeAwardView(award, true, false);

            // Assign those views to the item view to swap out based on the state of the revealed item
            if (gridViewAwardView != null)
            {
                 pickableItemView.setContent(gridViewAwardView);
            }
            if (gridViewAwardViewExpose != null)
            {
                pickableItemView.setExposeContent(gridViewAwardViewExpose);
            }
        }

        ////----------------------------------------------------------------------
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            avatar = null; //this will prevent this from making a call back to view parent because the view was already disposed
            injectionBinder.Unbind<PickerModel>(); //this will prevent setNextValue from trying to access PickerModel later after picker view was disposed

            // Both clean-up steps above run before base.Dispose.
            base.Dispose(calledFromOnDestroy);
        }

        //------------------------------------------------------------------------------
        public void playAudio(string audioEventName)
        {
            // Plays the sound effect in the "atw_picker" group.
            playSFX(audioEventName, "atw_picker");
        }

        //------------------------------------------------------------------------------
        public string pickerName
        {
            get
            {
                return _pickerName;
            }
        }
    }
}
