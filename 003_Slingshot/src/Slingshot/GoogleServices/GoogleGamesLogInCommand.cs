/*
 * Command bound to LOG_IN that calls CascadeUtils.backgroundedByApp before asking the service to
 * log in.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Game;


namespace Slingshot.GoogleServices
{
	public class GoogleGamesLogInCommand : GoogleGamesCommandBase
	{
		public GoogleGamesLogInCommand () : base()
		{ // constructor.
		} // constructor.
		
		public override void Execute()
		{
			CascadeUtils.backgroundedByApp();
			googleGamesService.logIn ();
		} // function.
	} // class.
}
