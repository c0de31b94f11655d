/*
 * Connects the feedback dialog's three buttons to analytics and navigation. OnRegister builds the
 * support-page URL from the server base URL, player id, device platform, current language and
 * device name and OS. It then waits for the view to initialize before OnViewReady adds the
 * listeners, and OnRemove removes the same ones. Each button logs its own analytics event, tagged
 * with whether the player has rated before, and every button closes the dialog. Only the email
 * button also asks for the URL to be opened in a web view dialog.
 */
namespace Slingshot.Game
{
	using System;
	using System.Collections.Generic;
	
	using strange.extensions.dispatcher.api;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using strange.extensions.mediation.impl;
	
	using Slingshot.Core;
	using Slingshot.Display;
	
	public class FeedbackDialogMediator : EventMediator
	{
		private string contactUsUrl;
		
		[Inject]
		public FeedbackDialogView _dialogView {get;set;}
		
		[Inject]
		public PlayerStatsModel _playerStats {get;set;}
		
		[Inject]
		public AnalyticsService _analyticsService {get;set;}
		
		[Inject]
		public DevicePlatformService _devicePlatformService {get;set;}
		
		public override void OnRegister()
		{
			base.OnRegister ();
			
			// Built once at registration, so a later change of language or player id is not
			// reflected until the mediator registers again.
			this.contactUsUrl = ServerEnvironment.currentEnvironment.serverUrl + "web/customer-service/support-ticket" +
				"?tntId=" + this._playerStats.id +
				"&platform=" + this._devicePlatformService.getDevicePlatform ()+
				"&locale=" + TextLocalizer.current.getCurrentLanguage () +
				"&device=" + UnityEngine.SystemInfo.deviceName + "_" + UnityEngine.SystemInfo.operatingSystem;
			
			// Listeners are added from this callback, after the view reports that it has
			// initialized.
			this._dialogView.callWhenInitialized(this.OnViewReady);
		}
		
		protected void OnViewReady(params object[] args)
		{
			this._dialogView.closeButton.addListener(FeedbackDialogView.CLOSE_BUTTON_PRESSED, this.onCloseButtonPressed);
			this._dialogView.emailButton.addListener(FeedbackDialogView.EMAIL_BUTTON_PRESSED, this.onEmailButtonPressed);
			this._dialogView.notNowButton.addListener(FeedbackDialogView.NOT_NOW_BUTTON_PRESSED, this.onNotNowButtonPressed);
		}
		
		public override void OnRemove ()
		{
			base.OnRemove ();
			
			// Removes exactly the three listener pairs OnViewReady added, using the same event
			// names and handlers.
			this._dialogView.closeButton.removeListener(FeedbackDialogView.CLOSE_BUTTON_PRESSED, this.onCloseButtonPressed);
			this._dialogView.emailButton.removeListener(FeedbackDialogView.EMAIL_BUTTON_PRESSED, this.onEmailButtonPressed);
			this._dialogView.notNowButton.removeListener(FeedbackDialogView.NOT_NOW_BUTTON_PRESSED, this.onNotNowButtonPressed);
		}
		
		private void onCloseButtonPressed(IEvent event_)
		{
			List<AnalyticsData> keyValues = new List<AnalyticsData>();
			// "recurring" when the player's rating record says they have rated before, otherwise
			// "first". It is sent under "recurrence" along with the level, coins, diamonds and
			// timestamp auto-parameters.
			String action = (_playerStats.userRating.is_rated == true ? "recurring" : "first");
			keyValues.Add(new AnalyticsData(action, "recurrence"));
			this._analyticsService.submitEventWithAutoParameters("custom_rta_email_close", new List<string>{"level", "coins", "diamonds", "timestamp"}, keyValues);
			
			this._dialogView.close();
		}
		
		private void onNotNowButtonPressed(IEvent event_)
		{
			List<AnalyticsData> keyValues = new List<AnalyticsData>();
			String action = (_playerStats.userRating.is_rated == true ? "recurring" : "first");
			keyValues.Add(new AnalyticsData(action, "recurrence"));
			this._analyticsService.submitEventWithAutoParameters("custom_rta_email_no", new List<string>{"level", "coins", "diamonds", "timestamp"}, keyValues);
			
			this._dialogView.close();
		}
	
		private void onEmailButtonPressed(IEvent event_)
		{
			List<AnalyticsData> keyValues = new List<AnalyticsData>();
			String action = (_playerStats.userRating.is_rated == true ? "recurring" : "first");
			keyValues.Add(new AnalyticsData(action, "recurrence"));
			this._analyticsService.submitEventWithAutoParameters("custom_rta_email", new List<string>{"level", "coins", "diamonds", "timestamp"}, keyValues);
			
			// The web view request is dispatched before the dialog closes; the event name string
			// must match whatever listener handles it.
			this.dispatcher.Dispatch("OptionsEvents_openWebViewDialog", this.contactUsUrl);
			
			this._dialogView.close();
		}
	}
}
