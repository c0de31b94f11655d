/*
 * A game server command that, on a 409 reply, shows a session conflict warning through the handler
 * passed to its constructor. This replaces the base conflict handling, and its other overrides
 * only pass through to the base class.
 */
using UnityEngine;
using Slingshot.Core;
using Slingshot.Game;
using Newtonsoft.Json;
using Slingshot.Session;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Rest
{
	public class SessionGameServerCommand : GameServerCommand
	{
		private SessionConflictHandler _sessionConflictHandler;

		public SessionGameServerCommand(SessionConflictHandler sessionConflictHandler)
		{
			_sessionConflictHandler = sessionConflictHandler;
		}
		
		public override void Execute()
		{
			base.Execute();
		}

		protected override void onSuccess(IEvent results)
		{
			base.onSuccess(results);
		}

		protected override void onFailureHandler(IEvent error)
		{
			base.onFailureHandler(error);
		}
		
		protected override void processHttpConflict(IEvent result)
		{
			_sessionConflictHandler.showSessionConflictWarning();
		}
	}
}
