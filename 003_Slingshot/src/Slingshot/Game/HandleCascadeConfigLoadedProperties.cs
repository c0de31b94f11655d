/*
 * Dispatches three init events back to back with no waiting between them: login init carrying the
 * Facebook endpoint type, then the viral event, then the notification event.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class HandleCascadeConfigLoadedProperties : EventCommand
    {
        public HandleCascadeConfigLoadedProperties() { }

        public override void Execute()
        {
			dispatcher.Dispatch("LoginEvent_INIT", 
								new LoginEvent("LoginEvent_INIT",
					LoginEndpointType.FACEBOOK));
			dispatcher.Dispatch("ViralEvent_Init");
			dispatcher.Dispatch("NotificationEvents_Init");
        }
	}
}
