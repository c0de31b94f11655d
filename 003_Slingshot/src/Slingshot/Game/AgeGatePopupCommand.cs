/*
 * Handles age gate events by choosing which popup view to open. Execute first reads the age-check
 * config, which also fixes the attempt limit in AgeGateModel, dispatches placement requests for
 * two positions when the display context is set up, and then waits for player stats to be
 * initialized, using a timer whose callback keeps checking. show then switches on the event type:
 * the show-gate event may open the slider gate, the simple terms gate, or both, and re-enables the
 * global HUD when neither opens; the other events each open a fail, decline, return or recurring
 * fail view.
 */
using System;
using calvetra.cascade.proto;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Game;
using Slingshot.Game.PushNotification;
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class AgeGatePopupCommand:EventCommand
    {
        [Inject]
        public PlayerStatsModel _playerModel { get; set; }
        
         [Inject]
        public AgeGateModel _model { get; set; }

        [Inject]
        public AgeGateDialogFactory _factory { get; set; }

        [Inject]
        public ConfigService _configService { get; set; }

        [Inject]
        public PushService _pushService { get; set; }

        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        [Inject]
        public CascadeConfigModel cascadeConfigModel { get; set; }

        private DataEvent _event;
        
        public const string AGE_CHECK_CONFIG = "age_check_config";
        private AgeCheckConfig _config;
        /// <summary>
        /// Kept so onRetry can stop the timer once player stats are ready.
        /// </summary>
        private TimerPlus _retryTimer;
        private PersistentKeyStringValue _localTermOfServiceAcceptance;

        public override void Execute()
        {
            _localTermOfServiceAcceptance = new PersistentKeyStringValue("TermOfServiceAcceptance");
            // Must run before show, because show and showPopup read _config and the mediator
            // compares attempts against the limit set here.
            setAgeCheckConfig = cascadeConfigModel.bootstrapConfig.ageCheckConfig;
            // show switches on this event's type, so a null cast result would fail there.
            _event = evt as DataEvent;

            if (DisplayGlobalContext.isSetup())
            {
                dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload((int)PlayHavenPositionType.Position.Gift,true));
                dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload((int)PlayHavenPositionType.Position.Backpack,true));
            }

            ageGateInitialization();
        }
        
        private void ageGateInitialization ()
        {
            if (_playerModel.isInitialized) {
                show ();
            } else {
                // Player stats are not ready yet; onRetry checks again on each timer callback
                // instead of showing with incomplete data.
                _retryTimer = TimerPlus.startTimer (200f, onRetry);
            }
        }

        private void onRetry()
        {
            if (_playerModel.isInitialized)
            {
                // The timer is stopped and cleared before show so the views open once for this
                // command.
                _retryTimer.stop();
                _retryTimer = null;
                
                show();
            }
        }
        
        /// <summary>
        /// Write-only; maps config to the attempt limit. A specified positive value is used as is,
        /// for example 3 gives 3; a specified 0 gives 0, which the mediator reads as no limit; an
        /// unspecified value gives 2.
        /// </summary>
        public AgeCheckConfig setAgeCheckConfig
        {
            set
            {
                _config = value;

                if (_config.maxAllowedAttemptsSpecified && _config.maxAllowedAttempts > 0)
                {//use value from config
                    _model.maxNumofAttempts = _config.maxAllowedAttempts;
				}
                else if (_config.maxAllowedAttemptsSpecified && _config.maxAllowedAttempts == 0)
                {//0 means infinite
					_model.maxNumofAttempts = 0; 
				}
                else
                {//default value
					_model.maxNumofAttempts = 2;
				}
            }
        }

        //============Show View==============

        private void show()
        {
            switch (_event.type as string)
            {
                case "AgeGateEvents_ShowAgeGate":
                {        
                    // Set if either gate opens; both can open in the same pass since the two
                    // checks are independent.
                    bool ageGateVisible = false;
                    
                    if (showPopup()) {
                        ageGateVisible = true;
                        _factory.showView("ageGate");
                    }
                    // Checked regardless of showPopup's result, so a player can get the slider
                    // gate and the simple gate together.
                    if ((!_config.simpleGateDisabled) &&
                        (string.IsNullOrEmpty(_localTermOfServiceAcceptance.value))) {
                        ageGateVisible = true;
                        _factory.showView("simpleGate");
                    }
                    // With no gate shown the HUD is re-enabled here, the same dispatch the
                    // mediators make after a pass.
                    if (!ageGateVisible) {

                        var attr = new Dictionary<string, object> ();
                        attr.Add ("withBuyButton", true);

                        dispatcher.Dispatch ("globalHudEnable", new DataEvent ("globalHudEnable", false, attr));
                    }

                    break;
                }
                case "AgeGateEvents_ShowAgeFail":
                {
                    _factory.showView("ageGateFail");
                    break;
                }
                case "AgeGateEvents_ShowAgeDecline":
                {
                    _factory.showView("ageGateDecline");
                    break;
                }
                case "AgeGateEvents_ShowAgeReturn":
                {		
                    // Each return view opens only when its gate is enabled; with both enabled both
                    // open, with both disabled none does.
                    if(!_config.simpleGateDisabled)
                    {
                        _factory.showView("simpleGateReturn");
                    }
                    if(!_config.ageGateDisabled)
                    {
                        _factory.showView("ageGateReturn");
                    }
                    break;
                }
                // This event name must match exactly the string AgeGatePopupMediator dispatches
                // for the recurring fail.
                case "AgetGateEvents_ShowAgeFailRecurring":
                {
                    _factory.showView("ageGateFailRecurring");
                    break;
                }
                default: break;
            }
        }

        /// <summary>
        /// Decides whether the slider gate opens, in order: a disabled gate never opens; a player
        /// with no saved age check always sees it; an of-age player does not; an underage player
        /// sees it while the delay has not yet passed, and once it has, gets the fail view instead
        /// and no gate.
        /// </summary>
        private bool showPopup()
        {
            if (_config.ageGateDisabled)
            {
                return false;
            }

            if (playerHasNotSeenAgeCheck())
            {
                return true;
            }

            bool retval = false;

            if (isUnderAge())
            {
                if (ageCheckDurationPassed())
                {
                    // Side effect of the check: the fail view opens here and showPopup returns
                    // false, so the show-gate case only opens the simple gate if its own condition
                    // holds.
                    setAgeGateFailView();
                    retval = false;
                }
                else
                {
                    retval = true;
                }
            }
            else
            {
                retval = false;
            }
            return retval;
        }

        private void setAgeGateFailView()
        {
            _factory.showView("ageGateFail");
        }

        private bool playerHasNotSeenAgeCheck()
        {
            return _playerModel.ageCheck == null;
        }

        /// <summary>
        /// True once at least checkMinutesDelta minutes have passed since the saved check; for
        /// example, with a delta of 60 and 45 minutes elapsed, the gate shows again.
        /// </summary>
        private bool ageCheckDurationPassed()
        {
            long serverEpochMS = Singleton<ServerTime>.Instance.GetServerEpochTime();

            DateTime serverDT = Singleton<ServerTime>.Instance.UnixTimeStampToDateTime((long) serverEpochMS);
            DateTime ageCheckDT = Singleton<ServerTime>.Instance.UnixTimeStampToDateTime ((long) _playerModel.ageCheck.timestamp);

            // The cast truncates to whole minutes, so 59.9 elapsed minutes count as 59.
            uint minutesPassed = (uint) (serverDT - ageCheckDT).TotalMinutes;

            return minutesPassed >= _config.checkMinutesDelta;
        }

        private bool isUnderAge()
        {
            // Strictly below the minimum; an age equal to the minimum counts as of age.
            return _playerModel.ageCheck.age <  _config.minimumAge;
        }
        
    }
}
