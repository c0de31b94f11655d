/*
 * Shows a win-cycle pop-up whose asset, text fields and timing come from string properties in the
 * action's data. start reads the flags and award settings and, when a named award totals zero,
 * zeroes duration and returns without building anything. Otherwise it builds the popup, wires the
 * click listener and content setup, and opens it through the dialog manager, so setupDependencies
 * must run before start. With authoredDuration set, done follows the popup's own isDone; Dispose
 * hides the splat and closes the popup.
 */
#define SBLOG_ERROR

using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using Lanmefen.Logging;
using Slingshot.Assets;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ShowWinCyclerPopUpAction : WinCyclerActionBase
    {
        public const string PROPERTY_LIBRARY                 = "library";
        public const string PROPERTY_NAME                    = "name";
        public const string PROPERTY_PACK                    = "pack";
        public const string PROPERTY_DYNAMIC_TEXT_FIELD      = "dynamicTextField";
        public const string PROPERTY_AWARD_ID                = "dynamicAwardId";
        public const string PROPERTY_AUTHORED_DURATION       = "authoredDuration";
        public const string PROPERTY_NO_ANIMATIONS           = "noAnimations";
        public const string PROPERTY_ANIMATION_SPEED         = "animSpeed";
        public const string PROPERTY_FLIPBOOK_NAME           = "flipbook";
        public const string PROPERTY_LOCALIZABLE_TEXT_ELEMENTS = "localizableTextElements";

        protected MainViewManager                   _mainViewManager;
        /// <summary>
        /// When true and the popup is still alive, the popup's isDone decides completion instead of
        /// the base duration.
        /// </summary>
        protected bool                              _authoredDuration;
        protected bool                              _noAnimations;
        protected WinCyclerPopup                    _winCyclerView;
        protected string                            _awardAmountTextFieldName;
        /// <summary>
        /// Zero means no amount is written to the popup.
        /// </summary>
        protected uint                              _awardAmount;
        /// <summary>
        /// Created on first start and filled from a comma-separated property; each name is handed
        /// to setupTextView.
        /// </summary>
        protected List<string> _localizableTextElementNames;

        public ShowWinCyclerPopUpAction(uint duration = 0, uint priority = 100) : base(duration, priority)
        {

        }

        /// <summary>
        /// If this is never called or gets null, start logs an error instead of opening the dialog.
        /// </summary>
        public void setupDependencies(MainViewManager mainViewManager = null)
        {
            _mainViewManager = mainViewManager;
        }

        public override void Dispose()
        {
            view.hideSplat();

            if (_winCyclerView != null)
            {
                // Clearing the reference makes done fall back to base.done after disposal.
                _winCyclerView.close();
                _winCyclerView = null;
            }
            base.Dispose();
        }

        public override void start()
        {
            // The splat is shown even when the cycle was already stopped; Dispose hides it in
            // either case.
            view.showSplat();

            base.start();
            if (stopCycle) { return; } // A stopWinCycle event was triggered

            _authoredDuration = getBooleanProperty(PROPERTY_AUTHORED_DURATION);
            _noAnimations = getBooleanProperty(PROPERTY_NO_ANIMATIONS);
            // Missing properties default to an empty string, so ToString is never called on null.
            _awardAmountTextFieldName = getDataProperty(PROPERTY_DYNAMIC_TEXT_FIELD, string.Empty).ToString();
            string awardID = getDataProperty(PROPERTY_AWARD_ID, string.Empty).ToString();
            string localizableTextElements = getDataProperty(PROPERTY_LOCALIZABLE_TEXT_ELEMENTS, string.Empty).ToString();
            if (_localizableTextElementNames == null)
            {
                _localizableTextElementNames = new List<string>();
            }
            // "a,b" yields "a" and "b"; an absent property splits into one empty name, which is
            // still passed to setupTextView.
            _localizableTextElementNames.AddRange(localizableTextElements.Split(new char[] { ',' }));

            // The amount is looked up only when both the field name and award id are set;
            // otherwise the popup shows without one.
            if (string.IsNullOrEmpty(_awardAmountTextFieldName) == false && string.IsNullOrEmpty(awardID) == false)
            {
                // We only call getTotalAward once
                _awardAmount = (uint)getTotalAward(awardID);
                if (_awardAmount == 0)
                {
                    // We request the game to ignore the pop up
                    duration = 0;
                    return;
                }
            }

            string pack = getDataProperty(PROPERTY_PACK, string.Empty).ToString();
            string name = getDataProperty(PROPERTY_NAME, string.Empty).ToString();
            string library = getDataProperty(PROPERTY_LIBRARY, string.Empty).ToString();

            _winCyclerView = makeWinCyclerPopup(library, name, pack);
            float animationSpeed = 0.0f;
            // A missing value parses as "1"; an unparsable one leaves the speed at 0 because
            // TryParse sets its out value on failure.
            float.TryParse(getDataProperty(PROPERTY_ANIMATION_SPEED, "1").ToString(), out animationSpeed);
            _winCyclerView.animSpeed = animationSpeed;
            _winCyclerView.flipbookName = getDataProperty(PROPERTY_FLIPBOOK_NAME, string.Empty).ToString();

            // The click listener waits for initialization, while the content setup below runs at
            // once if the popup is already ready.
            _winCyclerView.callWhenInitialized((args) =>
            {
                _winCyclerView.addListener("WinCyclerPopup_CLICKED", onWinCyclerClicked);
            });

            if (_winCyclerView.isReady)
            {
                onChildViewInitialized();
            }
            else
            {
                _winCyclerView.callWhenInitialized(onChildViewInitialized);
            }

            if (_mainViewManager != null)
            {
                // Opened only after both callbacks are registered.
                _mainViewManager.dialogManager.openDialog(_winCyclerView);
            }
            else
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Core, "MainViewManager is missing. Please check Mediator for the view manager to be injected");
            }
        }

        /// <summary>
        /// _noAnimations must already be read, since its inverse is the animate flag passed to
        /// setup.
        /// </summary>
        protected virtual WinCyclerPopup makeWinCyclerPopup(string library, string name, string pack)
        {
            WinCyclerPopup winCycler = DisplayElementUtils.createView<WinCyclerPopup>("emptyView");

            winCycler.setup(new AssetReference(library, name, pack), queue, !_noAnimations, 0, "ShowWinCyclerPopUpAction");
            return winCycler;
        }

        private void onWinCyclerClicked(IEvent evt)
        {
            // The popup is finished before the action so both end together.
            _winCyclerView.forceFinish();
            forceFinish();
        }

        public override bool done
        {
            get 
            {
                // The isDisposed check stops a popup disposed elsewhere from deciding completion.
                if (_authoredDuration && _winCyclerView != null && _winCyclerView.isDisposed == false) // Have we been disposed?
                {
                    return _winCyclerView.isDone;
                }
                else
                {
                    return base.done;
                }
            }
        }

        protected void onChildViewInitialized(params object[] args)
        {
            // Skips everything if the action was disposed before the popup became ready.
            if (isDisposed == false)
            {
                if (_awardAmount != 0 && string.IsNullOrEmpty(_awardAmountTextFieldName) == false)
                {
                    _winCyclerView.setAmountText(_awardAmountTextFieldName, _awardAmount);
                }

                foreach(string element in _localizableTextElementNames)
                {
                    _winCyclerView.setupTextView(element);
                }

                // With animations off the popup is left in its initial state.
                if (_noAnimations == false)
                {
                    _winCyclerView.animateIntro();
                }
            }
        }        
    }
}
