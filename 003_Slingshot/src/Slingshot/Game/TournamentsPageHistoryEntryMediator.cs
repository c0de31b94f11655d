/*
 * Handles the Facebook share button on a finished-tournament history entry. Once the view is
 * initialized, it shows the connect label to logged-out players and listens for FB_SHARE. A click
 * either opens the tournament-finish feed post dialog and disables the button, or starts the
 * Facebook login flow.
 */
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using Slingshot.Social;
using Slingshot.Core;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class TournamentsPageHistoryEntryMediator : EventMediator
	{
		public TournamentsPageHistoryEntryMediator()
		{
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			// Listener setup waits for the view, because OnViewReady reads its fbShare button.
			_view.callWhenInitialized(OnViewReady);
		}

		[Inject]
		public TournamentsPageHistoryEntryView _view { get; set; }
		[Inject]
		public IFacebookService _facebookService { get; set; }

		protected void OnViewReady(params object[] args)
		{
			if (!_facebookService.isLoggedIn)
			{
				_view.fbShare.labelText = "facebook_button_connect";
			}

			_view.addListener(TournamentsViewEvents.FB_SHARE, onShare);
		}

		public override void OnRemove()
		{
			_view.removeListener(TournamentsViewEvents.FB_SHARE, onShare);
			base.OnRemove();
		}

		private void onShare(IEvent evt)
		{
			if (_facebookService.isLoggedIn)
			{
				// The dialog receives the finished tournament and a callback that is told whether
				// posting succeeded.
				Dictionary<string, object> data = new Dictionary<string, object>{ { "finishedTournament", _view.finishedTournamentModel }, { "onComplete", new System.Action<bool>(onFBDialogComplete)}};
				dispatcher.Dispatch("FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand", new DataEvent("FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand", false, data));
				_view.fbShare.enabled = false;
			}
			else
			{
				dispatcher.Dispatch("LoginEvent_StartLoginFlow", new LoginEvent("LoginEvent_StartLoginFlow", LoginEndpointType.FACEBOOK, new Dictionary<string,object>() { {"isIncentivized", false} } ));
			}
		}

		/// <summary>
		/// Only a failed post re-enables the button, so after a successful share it stays disabled.
		/// </summary>
		private void onFBDialogComplete(bool success)
		{
			if (!success)
			{
				_view.fbShare.enabled = true;
			}
		}
	}
}
