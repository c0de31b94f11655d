/*
 * Implements IAlertDialogService with the same one-at-a-time queueing as NativeAlertDialogService.
 * The first alert becomes current, later ones wait in arrival order, and alertComplete clears the
 * current alert before promoting the next one.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class EditorAlertDialogService : IAlertDialogService
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher eventDispatcher { get; set; }

		private DialogEvent _currentAlert;
		private List<DialogEvent> _nativeAlertQueue = new List<DialogEvent>();

		public void handleNativeDialogEvent(DialogEvent event_)
		{
			if (_currentAlert == null)
			{
				_currentAlert = event_;
				showNativeDialogForCurrentAlert();
			}
			else
			{
				_nativeAlertQueue.Add(event_);
			}

		}

		private void showNativeDialogForCurrentAlert()
		{
		}

		private void onNativeAlertDialogButtonPress()
		{
			if (_currentAlert.buttonHandler != null)
			{
				_currentAlert.buttonHandler();
			}

			alertComplete();
		}
		
		private void alertComplete()
		{
			// The current alert is cleared first, so with an empty queue the next incoming alert
			// is shown at once instead of being queued.
			_currentAlert = null;
			handleQueuedAlert();
		}

		private void handleQueuedAlert()
		{
			if (_nativeAlertQueue.Count > 0)
			{
				_currentAlert = _nativeAlertQueue[0];
				_nativeAlertQueue.RemoveAt(0);
				showNativeDialogForCurrentAlert();
			}
		}
	}
}
