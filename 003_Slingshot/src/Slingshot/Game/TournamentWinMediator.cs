/*
 * Drives the award popup once its view is initialized. It claims the award right away, wires OK,
 * share and the Android back button, and labels the share button for connecting when Facebook is
 * not logged in. OK and back both close the dialog, guarded so the closing steps run once. Sharing
 * either opens a feed post dialog, disabling the button until a failed result re-enables it, or
 * starts the Facebook login flow.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Social;

namespace Slingshot.Game
{
	public class TournamentWinMediator : EventMediator
	{
		//View
		[Inject] public TournamentWinDialogView _view { get; set; }

		//Services
		[Inject] public IFacebookService _facebookService { get; set; }

		private bool _closing;

		public override void OnRegister()
		{
			base.OnRegister();
			// Waits for initialization so that the view's buttons and finished tournament exist
			// before they are used.
			_view.callWhenInitialized(OnViewReady);
		}

		protected void OnViewReady(params System.Object[] args)
		{
			// The award is claimed as soon as the dialog is ready, before any button press.
			claimReward();

			_view.addListener(TournamentWinDialogView.OK_BUTTON, onOkButtonHit);

			if (!_facebookService.isLoggedIn)
				_view.fbShare.labelText = "facebook_button_connect";

			_view.addListener(TournamentWinDialogView.FB_SHARE, onShare);

			dispatcher.AddListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", onAndroidBackButtonPressed);
		}

		private void onAndroidBackButtonPressed(IEvent e)
		{
			onOkButtonHit(e);
		}

		private void onOkButtonHit(IEvent evt)
		{
			// The back listener stays registered until OnRemove, so this flag stops a second press
			// of OK or back from replaying the outro and dispatching the events again.
			if (_closing)
				return;
			_closing = true;
			_view.playOutro();
			dispatcher.Dispatch(TournamentsContextEvent.TOURNAMENT_POPUP_TOUCH_ENABLE);
			dispatcher.Dispatch(TournamentsContextEvent.CHECK_UNCLAIMED_WINS);

		}

		private void claimReward()
		{
			dispatcher.Dispatch(TournamentsContextEvent.CLAIM_TOURNAMENT_AWARD, _view.finishedTournament);
		}

		private void onShare(IEvent evt)
		{
			if (_facebookService.isLoggedIn)
			{
				Dictionary<string, object> properties = new Dictionary<string, object>()
				{
					{ "finishedTournament", _view.finishedTournament },
					{ "onComplete",  new Action<bool>(onFBDialogComplete) },
				};

				dispatcher.Dispatch("FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand", new DataEvent("FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand", false, properties));
				// Stays disabled on success; onFBDialogComplete re-enables it only when the post
				// fails.
				_view.fbShare.enabled = false;
			}
			else
			{
				// When not logged in, a non-incentivized Facebook login starts instead of a share.
				dispatcher.Dispatch ("LoginEvent_StartLoginFlow", new LoginEvent ("LoginEvent_StartLoginFlow", LoginEndpointType.FACEBOOK, new Dictionary<string, object>(){{"isIncentivized", false}}));
			}
		}

		private void onFBDialogComplete(bool success)
		{
			if (!success)
			{
				_view.fbShare.enabled = true;
			}
		}
	}
}
