/*
 * Event type that carries optional data for the quest system. Its constants are the dispatch keys,
 * and QuestsSetupCommand maps every one except REWARD_BONUS_TIME_REDUCTION_AWARDED to a command.
 */
using Slingshot.Core;
using calvetra.cascade.proto;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class QuestEvent : DataEvent
	{	
		public const string EVALUATE_QUEST_PROGRESS = "QuestEvent_EVALUATE_QUEST_PROGRESS";
		public const string APPLY_QUEST_REWARD = "QuestEvent_APPLY_QUEST_REWARD";
		public const string REWARD_BONUS_TIME_REDUCTION_AWARDED = "QuestEvent_REWARD_BONUS_TIME_REDUCTION_AWARDED";

		public const string OPEN_QUEST_UI = "QuestEvent_OPEN_QUEST_UI";
		public const string SHOW_FAILED_QUESTS = "QuestEvent_SHOW_FAILED_QUESTS";
		public const string FILTER_FAILED_QUESTS = "QuestEvent_FILTER_FAILED_QUESTS";
		public const string GIVE_QUEST_REWARD = "QuestEvent_GIVE_QUEST_REWARD";
		public const string SHOW_QUEST_ACCEPTED_DIALOG = "QuestEvent_SHOW_QUEST_ACCEPTED_DIALOG";

		public QuestEvent(string type, object data = null) : base(type, false, data)
		{
		}
		
		/// <summary>
		/// Builds a new QuestEvent with the same type and hands it the same data reference. If the
		/// type is not a string, the as-cast gives the copy a null type.
		/// </summary>
		public override DataEvent clone ()
		{
			return new QuestEvent(type as string, data);
		}
	}
}
