/*
 * Shows alerts as native select dialogs through DialogManager, one at a time. A new alert is shown
 * at once if none is current; otherwise it waits in a first-in, first-out queue. Every outcome
 * ends in alertComplete, which shows the next queued alert.
 */
using System.Collections.Generic;
using Lanmefen.Util;
using Slingshot.Core;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class NativeAlertDialogService : IAlertDialogService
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
			// In development debug builds, an alert with a handler gets a second label naming the
			// server environment; otherwise only the main label is set.
			if (BuildGlobalProperties.isDevelopment && BuildGlobalProperties.isDebug && _currentAlert.buttonHandler != null)
			{
				DialogManager.Instance.SetLabel(_currentAlert.buttonLabel, ServerEnvironment.currentEnvironment.name +" cheat : Cancel", null); 
			}
			else
			{
				DialogManager.Instance.SetLabel(_currentAlert.buttonLabel, null, null);
			}
			
			setNativeAlertCallbacks();
		}

		private void setNativeAlertCallbacks()
		{
			DialogManager.Instance.ShowSelectDialog(_currentAlert.title, _currentAlert.message, (result) =>
			                                        {
				
				if (result)
				{
					onNativeAlertDialogProceedButton();
				}
				else
				{
					// With no network, the negative choice still runs the proceed handler.
					if (!NetworkCheckManager.isConnected)
					{
						onNativeAlertDialogProceedButton();
					}
					else
					{
						// When online, a closable alert is dismissed without calling either
						// handler, and a non-closable one runs button2Handler.
						if (_currentAlert.closable)
						{
							alertComplete();
						}
						else
						{
							onNativeAlertDialogDismissButton();
						}
					}
				}
			});
		} 
		
		private void onNativeAlertDialogProceedButton()
		{
			if (_currentAlert.buttonHandler != null)
			{
				_currentAlert.buttonHandler();
			}
			
			alertComplete();
		}

		private void onNativeAlertDialogDismissButton()
		{
			if (_currentAlert.button2Handler != null)
			{
				_currentAlert.button2Handler();
			}
			
			alertComplete();
		}

		private void alertComplete()
		{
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
