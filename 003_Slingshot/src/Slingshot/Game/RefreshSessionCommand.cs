using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	/**
	 * Performs command to refresh session.
	 */
	public class RefreshSessionCommand : GameServerCommand
	{
		public RefreshSessionCommand() : base()
		{
		}
		
		public override void Execute()
		{
			reauthenticate();
		}

		/// <summary>
		/// This overrides the base method, so it runs when the base command invokes it.
		/// </summary>
		protected override void onReauthenticationFailed()
		{
			base.onReauthenticationFailed();
			// evt.data is expected to hold the failing request event.
			onHttpShowError((IEvent)evt.data);
		}

		/// <summary>
		/// After a refresh succeeds, the IPN configuration is fetched again.
		/// </summary>
		protected override void onReauthenticationSucceeded()
		{
			base.onReauthenticationSucceeded();
			dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig") );
		}
	}
}
