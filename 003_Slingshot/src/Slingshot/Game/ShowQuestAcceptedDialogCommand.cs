/*
 * Command mapped to SHOW_QUEST_ACCEPTED_DIALOG that holds the main view manager and reads the
 * triggering event as a QuestEvent when it carries data.
 */
using Slingshot.Display;
using Slingshot.GoogleServices;
using Slingshot.Game;
using Slingshot;

namespace Slingshot.Game
{
	public class ShowQuestAcceptedDialogCommand : GoogleGamesCommandBase
	{

		private MainViewManager _mainViewManager;

		public ShowQuestAcceptedDialogCommand (MainViewManager mainViewManager)
		{
			_mainViewManager = mainViewManager;
		}
		public override void Execute ()
		{
			if (evt.data != null) {
				QuestEvent notification = evt as QuestEvent;
			}
		}
	}
}
