/*
 * Opens achievements when the service is logged in; otherwise it dispatches the Google login start
 * dialog instead.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
	public class GoogleGamesShowAchievementsCommand : GoogleGamesCommandBase
	{
		public GoogleGamesShowAchievementsCommand () : base()
		{ // constructor.
		} // constructor.
		
		public override void Execute()
		{
			if (googleGamesService.isLoggedIn)
			{
				dispatcher.Dispatch("AchievementContextEvent_SHOW_ACHIEVEMENTS");
			} // if.
			else
			{ // need to show the login dialog.
				dispatcher.Dispatch("LoginEvent_SHOW_START_DIALOG", new LoginEvent("LoginEvent_SHOW_START_DIALOG", LoginEndpointType.GOOGLE, null));
			} // else.
		} // function.
	} // class.
}
