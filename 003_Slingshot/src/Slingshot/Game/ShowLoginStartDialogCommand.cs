/*
 * Opens the login start dialog, set up for the triggering endpoint type. For Facebook only, it
 * also submits a connect-prompt analytics event with level, timestamp, coins and diamonds auto
 * parameters.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ShowLoginStartDialogCommand : LoginCommandBase
	{
		public ShowLoginStartDialogCommand(MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}

		[Inject]
		public AnalyticsService _analyticsService {get; set;}
		
		public override void Execute()
		{
			// The view is typed as the base class, so it is cast back to LoginStartDialogView to
			// call its setup.
			LoginDialogViewBase _model = DisplayElementUtils.createView<LoginStartDialogView>("loginStartDialog");
			(_model as LoginStartDialogView).setup(loginEndpointType);
			_mainViewManager.dialogManager.openDialog(_model, false, 0.85f);

			if (loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				_analyticsService.submitEventWithAutoParameters("kontagent_facebookConnectPrompt",
					new List<string> { "level", "timestamp", "coins", "diamonds" }, null);
			}
		}

		private MainViewManager _mainViewManager;
	}
}
