/*
 * Connects the slider age gate view to saving, analytics and navigation. OnRegister caches the
 * age-check config, subscribes to the view's events and, once the view reports it is initialized,
 * puts the slider at its left end with age 0. Slider moves arrive as NEW_AGE events that copy age
 * and slider x into AgeGateModel and enable accept only for an age above 0. An accept with a
 * nonzero age saves the age check and counts the attempt; an underage choice then dispatches a
 * fail or recurring-fail event, while a passing one stores the check in the player model,
 * re-enables the HUD and dispatches the pass event; both paths close the view and submit
 * analytics. The three link buttons open web views for config URLs with locale and platform filled
 * in.
 */
using Slingshot.Game;
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Save;
using Slingshot.Game.PushNotification;
using UnityEngine;
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Game;




namespace Slingshot.Game
{
    class AgeGatePopupMediator: EventMediator
    {
        [Inject]
        public AgeGatePopupView _view { get; set; }

        [Inject]
        public SaveDeltaHelper _saveHelper { get; set; }
        
        [Inject]
        public AgeGateModel _model { get; set; }
        
        [Inject]
        public PushService _pushService { get; set; }
        
        [Inject]
        public PlayerStatsModel _playerModel{ get; set; }

        [Inject]
        public ConfigService _configService { get; set; }

        [Inject]
        public AnalyticsService _analyticsService { get; set; }

        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }
        
        private AgeCheckConfig _config;
        
        public override void OnRegister ()
        {
            base.OnRegister();

            setAgeCheckConfig = _cascadeConfigModel.bootstrapConfig.ageCheckConfig;
            
            _view.addListener(AgeGatePopupView.ACCEPT_BUTTON_PRESS, this.onAccept);
            _view.addListener (AgeGatePopupView.DECLINE_BUTTON_PRESS, this.onDecline);
            _view.addListener (AgeGatePopupView.PRIVACY_LINK_PRESS, this.onPrivacy);
            _view.addListener (AgeGatePopupView.TERMS_LINK_PRESS, this.onTerms);
            _view.addListener (AgeGatePopupView.EULA_LINK_PRESS, this.onEula);
            _view.addListener(AgeGatePopupView.NEW_AGE, this.onNewAge);
            
            // setupView reads the view's slider elements, so it is deferred until the view reports
            // that it has initialized.
            _view.callWhenInitialized(OnViewReady);
        }
        
        protected void OnViewReady (params object[] args)
        {
            ageGateInitialization();
        }
        
        public AgeCheckConfig setAgeCheckConfig
        {
            set
            {
                _config = value;
            }
        }
        
        private void ageGateInitialization ()
        {
            setupView();
        }
        
        private void setupView()
        {
            // Same formula the view uses for its left limit, so the button starts at the left end
            // where findAge gives 0, matching the age set next.
            _model.sliderX= (int)(_view.sliderBtn.element.x - _view.slider.width * 0.45f);
            _model.age = 0;
            _view.setSlider(_model.sliderX,_model.age);
            
            if(_model.age > 0)
            {
                _view.acceptBtn.enabled = true;
            }
        }

        private void onAccept (IEvent e)
        {    
			// An age of 0 means no choice was made, so the press is ignored without saving or
			// counting an attempt.
			var currentAge = (uint)_model.age ;
			if (currentAge != 0) {
				var currentTimeStamp = (ulong) Singleton<ServerTime>.Instance.GetServerEpochTime();
				// The age and server epoch time are saved and flushed before the outcome is
				// judged, so an underage choice is persisted too.
				_saveHelper.beginAgeCheckChange (currentAge, currentTimeStamp);
				_saveHelper.batchChange ();
				_saveHelper.flush();
				_model.numOfAttempts++;				

				//analytics
				AnalyticsData attempt = new AnalyticsData(_model.numOfAttempts.ToString(), "attempt");
				// Becomes "fail" or "pass" below and is sent as the analytics outcome.
				string testStatus = string.Empty;

				// With the default limit of 2, a first underage submission brings the count to 1
				// and opens the recurring view; a second brings it to 2 and opens the final fail
				// view.
				if (_model.age < _config.minimumAge)
				{
					   // Reaching the limit opens the final fail view; below it, the recurring
					   // view opens. A limit of 0 means no limit.
					   if (_model.maxNumofAttempts > 0 && _model.numOfAttempts >= _model.maxNumofAttempts)
					   {
						dispatcher.Dispatch ("AgeGateEvents_ShowAgeFail",new DataEvent("AgeGateEvents_ShowAgeFail",false,null));
					   }
					   else
					   {
						dispatcher.Dispatch ("AgetGateEvents_ShowAgeFailRecurring",new DataEvent("AgetGateEvents_ShowAgeFailRecurring",false,null));
					   }
					testStatus = "fail";
					_view.close ();
				}
				else
				{
					// The passing check goes into the in-memory player stats with a timestamp of
					// server time divided by 1000 and by 60.
					var ageCheck = new AgeCheck();
					ageCheck.age = (uint)_model.age;
					ulong mintuesElapsed = (ulong) (Singleton<ServerTime>.Instance.getTime()/1000/60);
				
					ageCheck.timestamp = mintuesElapsed;
					_playerModel.ageCheck = ageCheck;

					testStatus = "pass";
					_view.close();

                    //Enable the global HUD
                    var attr = new Dictionary<string, object>();
                    attr.Add("withBuyButton", true);

                    dispatcher.Dispatch("globalHudEnable", new DataEvent("globalHudEnable", false, attr));

                    // Booster packs waiting for the player are unpacked only after the gate is
                    // passed.
                    if(_playerModel.hasUnclaimedBoosterPacks())
                    {
                        dispatcher.Dispatch("UNPACK_GATCHA_PACKS", new DataEvent("UNPACK_GATCHA_PACKS", false,null));
                    }

	                    
	                    DateTime dateTime = Singleton<ServerTime>.Instance.getDateTime();
	
	                    var ageString = string.Empty;

	                    // Gives a birth year and month as the current year minus the age, a dash,
	                    // then the current month number without zero padding.
	                    ageString = string.Format("{0}-{1}", (dateTime.Year - _playerModel.ageCheck.age), dateTime.Month);
	
	                    NimbleBridge_Tracking.GetComponent().AddCustomSessionValue("ageGateDob", ageString);
	                    // Marks on the shared config model that the gate has been shown and
	                    // passed.
	                    _cascadeConfigModel.ageGateShown = true;


					dispatcher.Dispatch ("AgeGateEvents_AgeGatePass");

				}

				//analytics

				AnalyticsData outcome = new AnalyticsData (testStatus,"outcome");
				// The same event name is sent for both outcomes; the outcome value tells them
				// apart.
				_analyticsService.submitEventWithAutoParameters ("age_gate_fail", new List<string>(){"level","timestamp"},new List<AnalyticsData>(){attempt,outcome});
				_analyticsService.flush ();
			}        
        }

		private void onDecline (IEvent e)
        {
            // AgeGatePopupCommand handles this event by opening the decline view.
            dispatcher.Dispatch("AgeGateEvents_ShowAgeDecline", new DataEvent("AgeGateEvents_ShowAgeDecline",false,null));
            _view.close();
        }

		/// <summary>
		/// Returns an empty string for a null URL; otherwise replaces %locale% with the localized
		/// "locale" text and %platform% with OTHER on iOS and GM elsewhere, so
		/// "/%locale%/%platform%" with locale en_US on Android becomes "/en_US/GM".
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
        
        private void onNewAge (IEvent e)
        {
            var data  = e.data as Dictionary<string, object>;
            int result;
            // Values come boxed from the view and are turned to text before parsing; a failed
            // parse leaves the result 0.
            string str = data["age"].ToString();

            int.TryParse(str,out result);

            _model.age = result;

            int result1;
            // The view sends the slider x as a float, and int.TryParse accepts only whole-number
            // text, so a fractional x such as 120.5 leaves sliderX at 0.
            string str1 = data["sliderX"].ToString();
            
            int.TryParse(str1, out result1);
            
            _model.sliderX = result1;
            
            // Enabling and disabling on every move keeps accept usable only while a nonzero age is
            // selected.
            if(_model.age > 0)
            {
                _view.acceptBtn.enabled = true;
            }
            else
            {
                _view.acceptBtn.enabled = false;
            }
        }
    }
}
