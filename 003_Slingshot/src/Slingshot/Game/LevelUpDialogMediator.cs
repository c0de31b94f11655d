/*
 * Mediates the level-up dialog view. Listeners are wired only after the view reports it is
 * initialized. Share either posts a Facebook feed dialog when logged in, or starts the Facebook
 * login flow and sets PlayhavenModel.transitionToNewGame. Close, or the Android back button, sends
 * analytics and plays the outro. When the view raises Dialog_Closed, the mediator restores HUD
 * buttons and dispatches CHECK_NEW_SLOT with the view's level, flags and slot id, followed by the
 * MSafe check.
 */
namespace Slingshot.Game
{
	using System;
	using System.Collections.Generic;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using strange.extensions.mediation.impl;
    using Slingshot.Core;
	
	public class LevelUpDialogMediator : EventMediator
	{
		[Inject]
		public LevelUpDialogView _dialogView { get; set;}
		
		[Inject]
		public Slingshot.Social.IFacebookService _facebookService { get; set;}
		
		[Inject]
		public AnalyticsService _analyticsService { get; set;}

		[Inject]
		public PlayhavenModel _playhavenModel { get; set; }

		public LevelUpDialogMediator() : base()
		{
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			// Deferring wiring matters because closeBtn and shareBtn are read inside OnViewReady.
			_dialogView.callWhenInitialized(OnViewReady);
		}
		
		// wait until view is initialized before wiring interactive listeners
		protected void OnViewReady(params object[] args)
		{
			_dialogView.closeBtn.addListener("LevelUpDialogView_CloseButtonPressed", onCloseButtonPressed);
			_dialogView.shareBtn.addListener("LevelUpDialogView_ShareButtonPressed", onShareButtonPressed);
			_dialogView.addListener("Dialog_Closed", onDialogClosed);
			dispatcher.AddListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);

			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(0, true));

			// When logged out the label reads as a connect button, matching the login branch
			// onShareButtonPressed takes.
			if(!_facebookService.isLoggedIn)
			{
				_dialogView.shareBtn.labelText = "facebook_button_connect";
			}
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			// The back-button listener lives on the shared dispatcher, so it must be removed here
			// or it would keep firing after the dialog is gone.
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);			

			// unwire interactive listeners
			if(_dialogView != null && _dialogView.closeBtn != null)
			{
				_dialogView.closeBtn.removeListener("LevelUpDialogView_CloseButtonPressed", onCloseButtonPressed);
			}
			
			if(_dialogView != null && _dialogView.shareBtn != null)
			{
				_dialogView.shareBtn.removeListener("LevelUpDialogView_ShareButtonPressed", onShareButtonPressed);
			}
		}
		
		// handle interactive events
		private void onShareButtonPressed(IEvent dataEvent)
		{
			Dictionary<string, object> fbEventData = new Dictionary<string, object>();
			
			if(_facebookService.isLoggedIn)
			{
				// disable button
				_dialogView.shareBtn.enabled = false;
				
				fbEventData.Add("level", _dialogView.level);
				// The cast stores a typed Action<bool> in the dictionary so the receiving command
				// can call it back with the post result.
				fbEventData.Add("onComplete", (Action<bool>)onFBDialogComplete);
				dispatcher.Dispatch("FacebookEvents_ShowLevelUpFacebookFeedPostDialogCommand", new DataEvent("FacebookEvents_ShowLevelUpFacebookFeedPostDialogCommand", false, fbEventData));
				
				_analyticsService.submitEventWithAutoParameters("kontagent_facebookLevelUpShare", new List<string>(){"level","timestamp","coins","diamonds"});
			}
			else
			{
				fbEventData.Add("isIncentivized", false); //passing boolean false instead of the way we use to pass a 0
				dispatcher.Dispatch("LoginEvent_StartLoginFlow", new LoginEvent("LoginEvent_StartLoginFlow", LoginEndpointType.FACEBOOK, fbEventData));
				
				// This flag reaches LevelUpCheckNewSlotCommand as "newGame" via onDialogClosed,
				// where it suppresses the level-up placement.
				_playhavenModel.transitionToNewGame = true;

				// Nothing on this path re-enables the button; only onFBDialogComplete(false) does,
				// and that runs only after a logged-in share.
				_dialogView.shareBtn.enabled = false;
			}
		}
		
		private void onFBDialogComplete(bool success)
		{
			if(!success)
			{
				// re-enable button
				_dialogView.shareBtn.enabled = true;
			}
		}
		
		private void onCloseButtonPressed(IEvent dataEvent)
		{
			closeDialog();
			dispatcher.Dispatch("LevelUpDialogView_CloseButtonPressed");
		}
		
		private void onAndroidBackButtonPressed(IEvent dataEvent)
		{
			// The back button behaves exactly like the close button, including the analytics and
			// the re-dispatched close event.
			onCloseButtonPressed(dataEvent);
		}

		private void closeDialog()
		{
            sendAnalyticsOnClose();
			_dialogView.playOutro();
		}

        private void sendAnalyticsOnClose()
        {
            _analyticsService.submitEventWithAutoParameters("kontagent_facebookLevelUpContinue", new List<string>() {"level","timestamp","coins","diamonds"});
        }

		private void onDialogClosed(IEvent dataEvent)
		{
			// footer buttons were disabled when free spin mode activated
			// turn back on here upon dialog close
            if (!_dialogView.isInFreeSpinMode)
            {
                // HUD buttons are re-enabled only outside free spin mode, so an active free spin
                // keeps them off.
                _dialogView._mainViewManager.topHUDView.setButtonState(true, true, true, true);
            }
			
			Dictionary<string, object> newSlotData = new Dictionary<string, object>();
			newSlotData.Add("level", _dialogView.level);
			newSlotData.Add("bonusPending", _dialogView.bonusPending);
			newSlotData.Add("isFromDailyFreeSpin", _dialogView.isFromDailyFreeSpin);
			// The "newGame" value comes from the Playhaven model rather than the view, so it
			// reflects whether share started a login.
			newSlotData.Add("newGame", _playhavenModel.transitionToNewGame);
			newSlotData.Add("slotId", _dialogView.currentSlotId);
			
			dispatcher.Dispatch(ProgressionEvent.CHECK_NEW_SLOT, new ProgressionEvent(ProgressionEvent.CHECK_NEW_SLOT, newSlotData));
			
			// display M!Safe payer survey dialog if required
			dispatcher.Dispatch("MSafeEvents_CheckforMsafe", new Slingshot.Core.DataEvent("MSafeEvents_CheckforMsafe", false, _dialogView.level));
		}
	}
	
}
