/*
 * GoHomeCommand subtype under its own event name; the navigation context passes straight to the
 * base.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class GoHomeAfterGetPlayerStatsSuccessCommand : GoHomeCommand
	{
		public const string GO_HOME_AFTER_GET_PLAYER_STATS_SUCCESS = "GoHomeAfterGetPlayerStatsSuccess";

		public GoHomeAfterGetPlayerStatsSuccessCommand(IScreenNavigationContext userFlowContext) : base(userFlowContext)
		{
		}
	}
}
