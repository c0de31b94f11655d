/*
 * Shows a version dialog chosen by a boolean in the event data. False brings up a warning with
 * update and continue buttons; true brings up an error alert with only an update button. Both
 * dialogs call updateApp, which dispatches the event that opens the app store.
 */
using System;
using Slingshot.Version;
using Slingshot.Game;
using strange.extensions.command.impl;

namespace Slingshot.Version
{
	public class VersionCheckCommand : EventCommand
	{
		public override void Execute()
		{
			// Convert.ToBoolean returns false for null data, which leads to the warning dialog.
			bool verCheck = Convert.ToBoolean( evt.data );
			
			if ( !verCheck )
			{
				// display updates available
				dispatcher.Dispatch( "DialogEvent_confirmation", new DialogEvent( "DialogEvent_confirmation", "versionCheck_warningTitle", "versionCheck_warningMessage", "versionCheck_updateBtn", "versionCheck_continueBtn", updateApp, null, true ) );
				return;
			}
			else
			{
				dispatcher.Dispatch( "DialogEvent_versionCheckAlert", new DialogEvent( "DialogEvent_versionCheckAlert", "versionCheck_errorTitle", "versionCheck_errorMessage", "versionCheck_updateBtn", null, updateApp, null, false ) );
			}
		}
		
		private void updateApp()
		{
			dispatcher.Dispatch( "ViralEvent_OpenAppStore", new ViralEvent( "ViralEvent_OpenAppStore", false, null, false ) );
		}
	}
}
