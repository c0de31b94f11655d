/*
 * Event names that start and end the lapsed-player flow; LapsedPlayerCommand dispatches the end
 * one.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	class LapsedPlayerEvents
	{
		public const string BEGIN_LAPSED_PLAYER_FLOW 		= "beginLapsedPlayerFlow";
		public const string LAPSED_PLAYER_FLOW_COMPLETE 	= "lapsedPlayerFlowComplete";
	}
}
