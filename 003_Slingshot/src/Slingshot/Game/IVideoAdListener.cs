/*
 * Single setter that hands a video ad listener an IEventDispatcher.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	interface IVideoAdListener
	{
		void setDispatcher( IEventDispatcher evtDispatcher );
	}

}
