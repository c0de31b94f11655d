/*
 * Runs the terms-only gate. Accepting writes a persistent acceptance value, which AgeGateModel and
 * AgeGatePopupCommand read to skip this gate later, then re-enables the HUD, unpacks any waiting
 * booster packs and dispatches the pass event. Declining, or closing the view any other way, makes
 * the view raise its own decline event, which this mediator turns into the global decline event
 * that opens the decline view. The three link buttons open web views for config URLs with locale
 * and platform filled in.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Display;

using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;


namespace Slingshot.Game
{
    class SimpleGatePopupMediator : EventMediator
    {
        [Inject]
        public SimpleGatePopupView _view { get; set; }
        
        [Inject]
        public Slingshot.Save.SaveDeltaHelper _saveHelper { get; set; }

        [Inject]
        public AgeGateModel _model { get; set; }

        [Inject]
        public PlayerStatsModel _playerModel { get; set; }
        
        [Inject]
        public ConfigService _configService { get; set; }
        
        [Inject]
        public MainViewManager _mainViewManager { get; set; }
        
        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }
        
        private AgeCheckConfig _config;
        
        public override void OnRegister ()
        {
            base.OnRegister();
            
            // Read at registration; the link handlers take their URLs from it.
            _config = _cascadeConfigModel.bootstrapConfig.ageCheckConfig;

            _view.addListener(SimpleGatePopupView.ACCEPT_BUTTON_PRESS, this.onAccept);
            _view.addListener (SimpleGatePopupView.DECLINE_BUTTON_PRESS, this.onDecline);
            _view.addListener (SimpleGatePopupView.PRIVACY_LINK_PRESS, this.onPrivacy);
            _view.addListener (SimpleGatePopupView.TERMS_LINK_PRESS, this.onTerms);
            _view.addListener (SimpleGatePopupView.EULA_LINK_PRESS, this.onEula);
            _view.addListener (SimpleGatePopupView.DECLINE_AGE_GATE, this.dispatchAgeGateDeclineEvent);
        }
        
        public AgeCheckConfig setAgeCheckConfig
        {
            set
            {
                _config = value;
            }
        }

        private void onAccept (IEvent e)
        {    
            PersistentKeyStringValue tosAcceptance = new PersistentKeyStringValue("TermOfServiceAcceptance");
            // The readers test only for a non-empty value, so any non-empty string would count as
            // accepted.
            tosAcceptance.value = "true";
            // Cleared before close, because close raises DECLINE_AGE_GATE while the flag is set
            // and that would dispatch a decline right after accepting.
            _view.dispatchDeclineAgeGateEvent = false;
            _view.close();

            //Enable the global HUD
            var attr = new Dictionary<string, object>();
            attr.Add("withBuyButton", true);
            
            dispatcher.Dispatch("globalHudEnable", new DataEvent("globalHudEnable", false, attr));

            if(_playerModel.hasUnclaimedBoosterPacks())
            {
                dispatcher.Dispatch("UNPACK_GATCHA_PACKS", new DataEvent("UNPACK_GATCHA_PACKS", false,null));
            }
            dispatcher.Dispatch("AgeGateEvents_AgeGatePass");
        }
        
        private void onDecline(IEvent e)
        {
            // Makes sure close raises DECLINE_AGE_GATE, which dispatchAgeGateDeclineEvent turns
            // into the global decline event.
            _view.dispatchDeclineAgeGateEvent = true;
            _view.close();
        }

        /// <summary>
        /// Runs whenever the view closes with its decline flag set, whether from the decline button
        /// or another route.
        /// </summary>
        private void dispatchAgeGateDeclineEvent(IEvent e)
        {
            dispatcher.Dispatch("AgeGateEvents_ShowAgeDecline", new DataEvent("AgeGateEvents_ShowAgeDecline",false,null));
        }

        /// <summary>
        /// Same substitution as in AgeGatePopupMediator: null gives an empty string, %locale% gets
        /// the localized "locale" text, and %platform% gets OTHER on iOS and GM elsewhere.
        /// </summary>
        private string urlByLocaleAndPlatform (string url)
        {
            string urlToLoad = string.Empty;
            if (url != null) {
                string locale = TextLocalizer.current.getText("locale");
                if (BuildGlobalProperties.isIOS) {
                    urlToLoad = url.Replace ("%locale%", locale).Replace ("%platform%", "OTHER");
                } else {
                    urlToLoad = url.Replace ("%locale%", locale).Replace ("%platform%", "GM");
                }
            }
            return urlToLoad;
        }
        
        private void onPrivacy(IEvent e)
        {
            // Only the first URL in the config list is used.
            openWebView (urlByLocaleAndPlatform(_config.eaPrivacyPolicyUrl[0]));
        }
        
        private void onTerms(IEvent e)
        {
            openWebView (urlByLocaleAndPlatform(_config.eaTermsOfServiceUrl[0]));
        }
        
        private void onEula(IEvent e)
        {
            openWebView (urlByLocaleAndPlatform(_config.eaEndUserLicenceAgreementUrl[0]));
        }
        
        private void openWebView (string url)
        {
            dispatcher.Dispatch ("OptionsEvents_openWebViewDialog", url);
        }
    }
}
