/*
 * Opens the Facebook app request dialog with a localized invitation that mentions the game title,
 * offering only the recipients allowed by the "app_non_users" filter, and then submits an
 * analytics event for the prompt.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.command.impl;

namespace Slingshot.Social
{
    public class ShowFacebookAppRequestDialogCommand : EventCommand
    {
        public ShowFacebookAppRequestDialogCommand() : base()
        {
        }  

        [Inject]
        public IFacebookService _facebookService { get; set; }

        [Inject]
        public AnalyticsService _analyticsService { get; set; }

		[Inject]
		public ITextLocalizer _localizer { get; set; }

        /// <summary>
        /// The dialog result is ignored.
        /// </summary>
        void onAppRequestsCallback(Dictionary<string, object> result)
		{
		}

        public override void Execute()
        {
			CascadeUtils.backgroundedByApp();

			FacebookAppRequestDialogParameters appRequestParams = new FacebookAppRequestDialogParameters();
			appRequestParams.callback = onAppRequestsCallback;
			Dictionary<string, string> keyValues = new Dictionary<string, string>();
			keyValues.Add("game", _localizer.getText("game_title"));
			// The localized message receives the game title as its named parameter "game".
			appRequestParams.message = _localizer.getTextWithNamedParameters("facebook_apprequests_message", keyValues);
			appRequestParams.filters.Add("app_non_users");
			// The dialog is opened before the analytics event, and the event is sent whatever the
			// user does in the dialog.
			_facebookService.dialog(FacebookDialogTypes.APP_REQUESTS, appRequestParams);

			// submit kontagent event
			_analyticsService.submitEventWithAutoParameters(
				"kontagent_facebookAddfriendsPrompt",
				new List<string>(new string[] { "level", "timestamp", "coins", "diamonds" }));
        }
    }
}
