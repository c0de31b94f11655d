/*
 * Quest operations: show all quests or one, claim a milestone, increment progress, and check
 * availability.
 */
namespace Slingshot.Game
{
	public interface IQuestsService
	{
		void showQuests();
		void showQuest(string questId);
		void claimMilestone(string questId, string milestoneId);
		void incrementMilestone(string id, uint progress);
		bool isAvailable { get; }
	}
}
