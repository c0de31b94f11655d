/*
 * Holds the player stats model and the shared QuestsManager. It also has comparers that order
 * quests by string ids read as integers, so ids sort by number rather than alphabetically.
 */
using Slingshot.Game;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class FilterFailedQuestsCommand : EventCommand {
		
		private PlayerStatsModel _playerModel;
		private QuestsManager _questsManager;

		public FilterFailedQuestsCommand (PlayerStatsModel playerStatsModel, 
		                                  QuestsManager questsManager) {
			_playerModel = playerStatsModel;
			_questsManager = questsManager;
		}

		public override void Execute () {
		}

		/// <summary>
		/// int.Parse throws on a null or non-numeric id. Comparing "9" with "10" gives -1 here,
		/// while an ordinal string comparison would put "9" after "10".
		/// </summary>
		private int compareQuestStringIDs(string a, string b) {
			int id1 = int.Parse(a);
			int id2 = int.Parse(b);
			return compareInts(id1, id2);
		}

		/// <summary>
		/// A blank id on either side makes the pair compare equal. An id that fails to parse is
		/// left as 0, so "abc" ties with "0".
		/// </summary>
		private int compareQuestStatusById(calvetra.cascade.proto.QuestStatus a,
		                               calvetra.cascade.proto.QuestStatus b)
		{
			if (string.IsNullOrEmpty(a.quest_id) || string.IsNullOrEmpty(b.quest_id))
			{
				return 0;
			}
			
			int id1 = 0;
			int.TryParse(a.quest_id, out id1);
			
			int id2 = 0;
			int.TryParse(b.quest_id, out id2);
			
			return compareInts(id1, id2);
		}
		
		private int compareInts(int a, int b) {
			if (a < b) {
				return -1;
			} else if (a > b) {
				return 1;
			}
			return 0;
		}
	}
}
