/*
 * Writes a suite unlock to the save delta, taking the suite id from the event data, and batches it
 * at once.
 */
using Slingshot.Save;

using strange.extensions.command.impl;


namespace Slingshot.Game
{
	public class SuiteUnlockCommand : EventCommand
	{
		private SaveDeltaHelper _saveHelper;


		public SuiteUnlockCommand(SaveDeltaHelper saveHelper)
		{
			_saveHelper = saveHelper;
		}


		public override void Execute()
		{
			_saveHelper.beginSuiteUnlockChange(evt.data as string);
			_saveHelper.batchChange();
		}
	}
}
