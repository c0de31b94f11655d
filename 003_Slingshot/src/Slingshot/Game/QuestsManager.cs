/*
 * Shared quest entry point that QuestsSetupCommand binds as a singleton. showQuests forwards to
 * the quest service and is skipped when no service was injected.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class QuestsManager
	{
		
		private IQuestsService _questService;
		private QuestsConditionsModel _questsConditionsModel;

		public QuestsManager(QuestsConditionsModel questsConditionsModel,
		                     IQuestsService questsService)
		{
			_questsConditionsModel = questsConditionsModel;
			_questService = questsService;
		}

		public void showQuests ()
		{
			if (_questService != null) {
				_questService.showQuests();
			}
		}
	}
}
