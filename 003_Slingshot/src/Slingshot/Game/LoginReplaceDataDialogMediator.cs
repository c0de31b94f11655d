/*
 * Runs the dialog that asks whether to replace local game data with data from an external login.
 * Accepting shows a loading overlay and closes this dialog, then waits for the dialog queue to
 * empty. Only then does it register the game-auth listeners, enable the endpoint's login flag and
 * dispatch the begin-auth event. Whichever of the success or failure handlers runs first
 * unregisters both listeners and dispatches a login success or failure event. Declining logs the
 * endpoint out and, for Facebook, also logs out of the Facebook service and records an analytics
 * event.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;


namespace Slingshot.Game
{
	public class LoginReplaceDataDialogMediator : LoginDialogMediatorBase
	{
		public LoginReplaceDataDialogMediator() {}
		
		[Inject]
		public MainViewManager _mainViewManager {get;set;}
		
		[Inject]
		public AnalyticsService _analyticsService { get; set; }

		[Inject]
		public AuthPersistentExternalLoginFlags _externalLoginFlags { get; set; }
		
		[Inject]
		public LoginReplaceDataDialogView _dialogView { get; set; }

		[Inject]
		public MTXService _mtxService {get;set;}

		/// <summary>
		/// The setter does nothing, so the base class always sees the injected replace-data view.
		/// </summary>
		public override LoginDialogViewBase loginDialogView
		{ 
			get
			{
				return _dialogView;
			}
			set{}
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			loginDialogView.addListener(LoginReplaceDataDialogView.ACTION_BUTTON_HIT, onDialogActionHit);
			loginDialogView.addListener(LoginReplaceDataDialogView.CANCEL_BUTTON_HIT, onDialogCancelHit);
		}
	
		private void onDialogActionHit(IEvent event_)
		{
			LoadingOverlay.show(0.7f);

			// The flag is cleared before close so the view really closes instead of turning the
			// close into a cancel event.
			_dialogView.isBackButtonClose = false;
			loginDialogView.close();

			//Clear the dialog queue, so that we do not continue to show dialogs
			_mainViewManager.canShowPlacement.AddOnce(onAllDialogsCleared);
			_mainViewManager.dialogManager.removeAllDialogs();
		}

		/// <summary>
		/// Runs after removeAllDialogs lets placement resume; the listeners are added before
		/// BeginAuth is dispatched, so a result that arrives during that dispatch is still caught.
		/// The noActiveDialogs argument is not consulted.
		/// </summary>
		private void onAllDialogsCleared(bool noActiveDialogs)
		{
			dispatcher.AddListener(loginEndpointEventAdapter.getGameAuthSuccessEventType(), onGameAuthSuccess);
			dispatcher.AddListener(loginEndpointEventAdapter.getGameAuthFailureEventType(), onGameAuthFailure);
			_externalLoginFlags.setEndpointEnabled(loginEndpointType, true); 
			dispatcher.Dispatch("AuthEvent_BeginAuth", new AuthEvent("AuthEvent_BeginAuth", null));
		}


		private void onDialogCancelHit(IEvent event_)
		{	
			// Cleared for the same reason as on accept; otherwise close would raise the cancel
			// event again.
			_dialogView.isBackButtonClose = false;
			loginDialogView.close();
			dispatcher.Dispatch(loginEndpointEventAdapter.createLogOutEvent());

			if(loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				dispatcher.Dispatch("FacebookServiceCommandEvent_LOGOUT");
				_analyticsService.submitEventWithAutoParameters(
					"kontagent_facebookReplaceDecline",
					new List<string>() {"level", "timestamp", "coins", "diamonds"},
					null
				);
			}
		}

		/// <summary>
		/// Both listeners are removed first, so one accept handles at most one auth result. Then it
		/// leaves the current screen, drops any remaining dialogs, reports a returning user
		/// (newUser false) and hides the overlay shown on accept.
		/// </summary>
		private void onGameAuthSuccess(IEvent event_)
		{
			removeGameAuthEventListeners();
			if(loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				_analyticsService.submitEventWithAutoParameters(
					"kontagent_facebookReplaceAccept",
					new List<string>() {"level", "timestamp", "coins", "diamonds"},
					null
				);
			}

			_mainViewManager.exitCurrentScreen();
			_mainViewManager.dialogManager.removeAllDialogs();
			
			dispatchLoginEvent("LoginEvent_LoginSuccess", new Dictionary<string,object>(){{"newUser", false}});
			
			LoadingOverlay.hide();
		}
		
		/// <summary>
		/// Mirrors the success path: it unregisters, logs the endpoint out, reports login failure
		/// and hides the overlay.
		/// </summary>
		private void onGameAuthFailure(IEvent event_)
		{
			removeGameAuthEventListeners();
			dispatcher.Dispatch(loginEndpointEventAdapter.createLogOutEvent());
			dispatchLoginEvent("LoginEvent_LoginFailure");

			LoadingOverlay.hide();
		}
		
		/// <summary>
		/// Removal only matches if the same event types and handler methods are used as in
		/// onAllDialogsCleared.
		/// </summary>
		private void removeGameAuthEventListeners()
		{
			dispatcher.RemoveListener(loginEndpointEventAdapter.getGameAuthSuccessEventType(), onGameAuthSuccess);
			dispatcher.RemoveListener(loginEndpointEventAdapter.getGameAuthFailureEventType(), onGameAuthFailure);
		}
	}
}
