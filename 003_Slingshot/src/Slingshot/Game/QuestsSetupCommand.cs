/*
 * Registers the quest feature with the StrangeIoC context when the kill switch allows it.
 * QuestsManager becomes a singleton, and seven QuestEvent types are mapped to their commands.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class QuestsSetupCommand : EventCommand
	{
		public const string QUESTS_SETUP = "Setup_Quests";

		private bool _questsEnabled;
		
		public QuestsSetupCommand (KillSwitchService killSwitches)
		{
			// The switch is read once, when the command is constructed. If it is off, Execute
			// binds nothing, so quest events dispatched later find no command and QuestsManager
			// has no binding.
			_questsEnabled = killSwitches.questsEnabled;
		}

		public override void Execute() 
		{
			if (_questsEnabled) 
			{
				setup();
			}
		}

		private void setup()
		{
			injectionBinder.Bind<QuestsManager>().ToSingleton();

			commandBinder.Bind(QuestEvent.EVALUATE_QUEST_PROGRESS).To<EvaluateQuestProgressCommand>();
			commandBinder.Bind(QuestEvent.APPLY_QUEST_REWARD).To<ApplyQuestRewardCommand>();
			commandBinder.Bind(QuestEvent.GIVE_QUEST_REWARD).To<GiveQuestRewardCommand>();

			commandBinder.Bind(QuestEvent.OPEN_QUEST_UI).To<OpenQuestUICommand>();
			commandBinder.Bind(QuestEvent.SHOW_FAILED_QUESTS).To<OpenFailedRewardsCommand>();
			commandBinder.Bind(QuestEvent.FILTER_FAILED_QUESTS).To<FilterFailedQuestsCommand>();
			commandBinder.Bind(QuestEvent.SHOW_QUEST_ACCEPTED_DIALOG).To<ShowQuestAcceptedDialogCommand>();
		}


	}
}
