/*
 * Passes a DialogEvent to the injected IAlertDialogService, scheduling the call through
 * Loom.QueueOnMainThread instead of calling the service directly.
 */
using Lanmefen.Util;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class ShowNativeAlertDialogCommand : EventCommand
	{
		private IAlertDialogService _nativeAlertDialogService;
		
		public ShowNativeAlertDialogCommand(IAlertDialogService nativeAlertDialogService)
		{
			_nativeAlertDialogService = nativeAlertDialogService;
		}
		
		public override void Execute()
		{
			showNativeDialog();
		}
		
		private void showNativeDialog()
		{
			Loom.QueueOnMainThread(()=>
			{
				_nativeAlertDialogService.handleNativeDialogEvent(evt as DialogEvent);
			}, true);
		}
	}
}
