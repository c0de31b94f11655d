/*
 * Handles a successful endpoint login. It records whether the user is new, marks the endpoint
 * enabled in the persistent external login flags, and shows either the success dialog or, for
 * incentivized endpoints, the reward or plain success dialog. It then sends connect analytics for
 * Google, saves fan page settings, and posts the player's level as a score for Facebook. Last, it
 * dispatches a one-shot event that sends the player home.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.GoogleServices;
using Slingshot.Social;

namespace Slingshot.Game
{
	public class LoginSucceededCommand : LoginCommandBase
	{
		public LoginSucceededCommand(LoginModel model, PlayerStatsModel playerStatsModel, AuthPersistentExternalLoginFlags externalLoginFlags)
		{
			_model = model;
			_playerStatsModel = playerStatsModel;
			_externalLoginFlags = externalLoginFlags;
		}

		[Inject]
		public AnalyticsService _analyticsService {get; set;}

		public override void Execute()
		{
            Dictionary<string, object> _params = loginEvent.params_data as Dictionary<string, object>;
            // Null params count as not new; a dictionary that is present must contain "newUser",
            // or the indexer throws.
            loginEndpointModel.isNewUser = (_params == null) ? false : Convert.ToBoolean(_params["newUser"]);

			_externalLoginFlags.setEndpointEnabled(loginEndpointType, true);

		// This is a bit convoluted. We're either going to show a dialog that says that indicates that the user has
		// linked successfully, or if the endpoint is incentivized, we need to show the new user dialog first and then
		// this dialog after that's done running.
		if (loginEndpointModel.isIncentivized)
		{
			handleIncentivizedFlow();
		}
		else
		{
			// ShowLoginSuccessDialogCommand reads "isNewUser" from this dictionary, so the key has
			// to be there.
			Dictionary<string,object> data = new Dictionary<string, object>();
			data.Add("isNewUser", loginEndpointModel.isNewUser);
			dispatchLoginEvent(LoginEvent.SHOW_SUCCESS_DIALOG, data);
		}


		if (loginEndpointType == LoginEndpointType.GOOGLE)
		{
			submitConnectSuccessfulAnalyticsEvent("google_connect_successful");
		}

			dispatcher.Dispatch(ViralEvent.SAVE_FAN_PAGE_SETTINGS);

			if (loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				dispatcher.Dispatch(FacebookEvents.SET_SCORE_REQUEST, new DataEvent("FacebookEvents_FacebookSetScoreRequest", false,
				    new Dictionary<string, object>{{"level", _playerStatsModel.xp.level}}));
			}

			// go home after we complete the authorization
			commandBinder.Bind("GoHomeAfterAuthorizationIsComplete").To<GoHomeAfterAuthorizationIsCompleteCommand>().Once();
			// The binding is made with Once, so it is removed after this dispatch and bound again
			// by each successful login.
			dispatcher.Dispatch("GoHomeAfterAuthorizationIsComplete");
		}

		/// <summary>
		/// New users get the reward dialog and analytics data carrying the configured award delta;
		/// returning users get the plain success dialog with isNewUser false and a reward of "0".
		/// Only Facebook submits this analytics event.
		/// </summary>
		private void handleIncentivizedFlow()
		{
			AnalyticsData _analyticsData;
			if (loginEndpointModel.isNewUser)
			{
				dispatchLoginEvent(LoginEvent.SHOW_SUCCESS_REWARD_DIALOG);
				int _rewardAmount = loginEndpointModel.incentivizedConnectConfig.award.delta;
				_analyticsData = new AnalyticsData(_rewardAmount.ToString(), "reward");
			}
			else
			{
				dispatchLoginEvent(LoginEvent.SHOW_SUCCESS_DIALOG, new Dictionary<string, object> {{"isNewUser", false}});
				_analyticsData = new AnalyticsData("0", "reward");
			}

			if (loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				submitConnectSuccessfulAnalyticsEvent("kontagent_facebookConnectSuccessful", _analyticsData);
			}
		}

		/// <summary>
		/// Always requests the level, timestamp, coins and diamonds auto parameters; extra data is
		/// sent only when it is given.
		/// </summary>
		private void submitConnectSuccessfulAnalyticsEvent(string successfulEventType, AnalyticsData analyticsData = null)
		{
			_analyticsService.submitEventWithAutoParameters(successfulEventType,
				new List<string> { "level", "timestamp", "coins", "diamonds" },
				(analyticsData == null) ? null : new List<AnalyticsData>{analyticsData});
		}

		private LoginModel _model;
		private PlayerStatsModel _playerStatsModel;
		private AuthPersistentExternalLoginFlags _externalLoginFlags;
	}
}
