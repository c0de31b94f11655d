/*
 * Re-dispatches as a "Session" event carrying a RestServiceCommandEvent with only its name set.
 */
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace Slingshot.Session
{
	public class CheckSessionCommand : EventCommand
	{
		public override void Execute()
		{
			dispatcher.Dispatch("Session", new RestServiceCommandEvent("Session", null,null,null,null));
		}
	}
}
