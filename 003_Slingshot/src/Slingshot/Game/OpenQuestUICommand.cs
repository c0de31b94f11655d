/*
 * Shows the quest UI when the player is signed in to Google games services. Otherwise it
 * dispatches a LoginEvent that asks for the start dialog with the Google endpoint.
 */
using calvetra.cascade.proto;
using Slingshot.GoogleServices;

namespace Slingshot.Game
{
	public class OpenQuestUICommand : GoogleGamesCommandBase
	{
		private QuestsManager _questsManager;

		public OpenQuestUICommand (QuestsManager questsManager)
		{
			_questsManager = questsManager;
		}

		public override void Execute ()
		{
			if(googleGamesService.isLoggedIn){
				CascadeUtils.backgroundedByApp();
				_questsManager.showQuests();
			}
			else{
				dispatcher.Dispatch("LoginEvent_SHOW_START_DIALOG", new LoginEvent("LoginEvent_SHOW_START_DIALOG", LoginEndpointType.GOOGLE) );
			}
			 
		}
	}
}
