/*
 * Turns error conditions into localized native alert dialogs and runs the caller's callbacks once
 * the player answers. Each public display method picks its text keys and hands off to
 * displayDialog, which shows at most one dialog at a time. It sets the guard, sends a
 * game_error_gameplay analytics event, queues the callbacks and dispatches a DialogEvent through
 * the injected dispatcher. The dialog's button handlers lead to onDialogDismiss, which clears the
 * guard and drains the queue in order. A display call made while the guard is set is dropped, and
 * its callbacks are never queued or run.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Game;
using Lanmefen.Logging;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace Slingshot.Game
{
	
	public class ErrorHandlingService
	{
		private const string NATIVE_DIALOG_SUCCESS = "nativeDialogSuccess";
		private const string NATIVE_DIALOG_DISMISS = "nativeDialogDismiss";

		/// <summary>
		/// True from the moment a dialog is dispatched until one of its button handlers runs.
		/// </summary>
		private bool _isErrorDialogGuarded = false;
		/// <summary>
		/// Callbacks waiting for the current dialog to close; retryQueuedCallbacks drains them
		/// front to back.
		/// </summary>
		private List<Action> _callbackQueue = new List<Action>();
		private ITextLocalizer _localizer = null;
		private BuildConfigModel _buildConfigModel = null;
		private DeviceIdService _deviceIdService = null;

		public ErrorHandlingService(ITextLocalizer localizer, BuildConfigModel buildConfigModel, DeviceIdService deviceIdService)
		{
			_localizer = localizer;
			_isErrorDialogGuarded = false;
			_callbackQueue = new List<Action>();
			_buildConfigModel = buildConfigModel;
			_deviceIdService = deviceIdService;
		}
		
		/// <summary>
		/// Must be injected before any display call, since both the analytics event and the dialog
		/// are dispatched through it.
		/// </summary>
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		public bool isErrorDialogGuarded
		{
			get { return _isErrorDialogGuarded; }
		}
		
		public void displayNetworkError(IEvent errorEvent, Action onProceedCallback)
		{
			logNetworkError(errorEvent);

			string title = _localizer.getText("base_alert_network_error_title");
			string message = _localizer.getText("base_alert_network_error_message");
			string buttonLabel = _localizer.getText("base_alert_retry_action");
			
			displayDialog(onProceedCallback, null, title, message, buttonLabel);
		}
	
		/// <summary>
		/// Passed as non-closable. After the main button, onDismissCallback is dropped from the
		/// queue. After the second-button handler, onProceedCallback is dropped instead.
		/// </summary>
		public void displayCarrierDataError(IEvent errorEvent, Action onProceedCallback, Action onDismissCallback)
		{
			logNetworkError(errorEvent);
			
			string title = _localizer.getText("base_alert_carrier_data_title");
			string message = _localizer.getText("base_alert_carrier_data_message");
			string buttonLabel = _localizer.getText("base_alert_carrier_data_action");
			
			displayDialog(onProceedCallback, onDismissCallback, title, message, buttonLabel, null, false);
		}
		
		public void displayServerError(IEvent errorEvent, Action onProceedCallback)
		{	
			logServerError(errorEvent);
			
			string title = _localizer.getText("base_alert_server_error_title");
			string message = _localizer.getText("base_alert_server_error_message");
			string buttonLabel = _localizer.getText("base_alert_retry_action");
			
			displayDialog(onProceedCallback, null, title, message, buttonLabel);
		}
		
		public void displayNotEnoughSpaceError(uint requiredBytes, Action onProceedCallback)
		{
			uint kilobytesToBytes = 1024;
			string title = _localizer.getText("base_alert_space_error_title");

			// Free memory is read in kilobytes and widened to ulong before the multiplication by
			// 1024, so the byte count cannot overflow 32 bits.
			string message = _localizer.getTextWithNamedParameters("base_alert_space_error_message", new Dictionary<string,string>
			{
				{"size", Format(requiredBytes)},
				{"space", Format((ulong)MemoryStatsFetcher.GetSystemAvailableMemKiloBytes() * kilobytesToBytes)}

			});
			string buttonLabel = _localizer.getText("base_alert_retry_action");

			displayDialog(onProceedCallback, null, title, message, buttonLabel);
		}

		/// <summary>
		/// Picks the largest unit the size reaches among 1024, 1024² and 1024³ bytes, and prints
		/// two decimals in the current culture. 1536 gives 1.50 KB and 5368709120 gives 5.00 GB.
		/// </summary>
		private string Format(ulong sizeBytes)
		{
			ulong byteMultiplier = 1024;
			ulong kiloByteMultiplier = 1024 * byteMultiplier; // MB
			ulong megaByteMultiplier = 1024 * kiloByteMultiplier; // GB
			double convertedSize = sizeBytes;
			string type;
			
			if (convertedSize >= megaByteMultiplier) {
				convertedSize = convertedSize / megaByteMultiplier;
				type = "GB";
			} else if (convertedSize >= kiloByteMultiplier) {
				convertedSize = convertedSize / kiloByteMultiplier;
				type = "MB";
			} else if (convertedSize >= byteMultiplier) {
				convertedSize = convertedSize / byteMultiplier;
				type = "KB";
			} else {
				// The unit has a leading space, so sizes below 1024 print as, for example, 500.00
				// followed by two spaces and B.
				type = " B";
			}

			return string.Format("{0:N2} {1}", convertedSize, type);
		}

		public void displayBlackListedDeviceError(Action onProceedCallback)
		{	
			string title = _localizer.getText("base_blacklisted_device_title");
			string message = _localizer.getText("base_blacklisted_device_message");
			string buttonLabel = _localizer.getText("base_blacklisted_device_redirect_action");
			
			displayDialog(onProceedCallback, null, title, message, buttonLabel);
		}

		public void displayDLCNotInSyncError(Action onProceedCallback)
		{	
			string title = _localizer.getText("dlc_out_of_sync_title");
			string message = _localizer.getText("dlc_out_of_sync_body");
			string buttonLabel = _localizer.getText("dlc_out_of_sync_button");
			
			displayDialog(onProceedCallback, null, title, message, buttonLabel);
		}
			

		/// <summary>
		/// Only development builds show this prompt; in other builds nothing is shown and
		/// onProceedCallback is never called.
		/// </summary>
		public void displayDebugSendEmailPrompt(Action onProceedCallback)
		{
			if( BuildGlobalProperties.isDevelopment )
			{
				string title = "Send issue report";
				string message = "Thank you for helping us reslove issues!";
				string buttonLabel = "Send";
				
				displayDialog( onProceedCallback, null, title, message, buttonLabel, null, false );
			}
		}

		public void displayNimbleDateOutOfSyncError(Action onProceedCallback)
		{
			string title = _localizer.getText("nimble_error_timesync_title");
			string message = _localizer.getText("nimble_error_timesync");
			string buttonLabel = _localizer.getText("label_ok");
			
			displayDialog(onProceedCallback, null, title, message, buttonLabel, null, false);
		}

		public void displayNimbleInternalError(Action onProceedCallback)
		{
			string title = _localizer.getText("nimble_error_title");
			string message = _localizer.getText("nibmle_error");
			string buttonLabel = _localizer.getText("label_ok");

			displayDialog(onProceedCallback, null, title, message, buttonLabel, null, false);
		}


		/// <summary>
		/// Does nothing while another error dialog is guarded. Otherwise the guard is set before
		/// the analytics event and the dispatch, so an error reported during the dispatch is
		/// dropped instead of stacking a second dialog.
		/// </summary>
		private void displayDialog(Action onProceedCallback, Action onDismissCallback, string title, string message, string buttonLabel, string button2Label = null, bool isCloseable = true)
		{	
			if( isErrorDialogGuarded == false )
			{
				guardErrorDialog();
				dispatchAnalyticsEvent(title, message);
				//provide custoized callback if alert was closed
				Action onAlertClosed =
				() => { onDialogDismiss(NATIVE_DIALOG_SUCCESS, onProceedCallback, onDismissCallback, isCloseable); };
				
				// Closable dialog: only onProceedCallback is queued, and the single button handler
				// clears the guard and drains the queue, which runs onProceedCallback.
				// onDismissCallback is not used on this path.
				if(isCloseable)
				{
					queueCallbackForRetry(onProceedCallback);
					showErrorDialog(title, message, buttonLabel, button2Label,  () => { onDialogDismiss(NATIVE_DIALOG_SUCCESS, () => { onDialogDismiss(NATIVE_DIALOG_SUCCESS, onProceedCallback, null, isCloseable); } ); } );
				}
				else
				{
					// Non-closable dialog: both callbacks are queued. Whichever button handler
					// fires removes the other callback before the drain, so only the matching one
					// runs.
					queueCallbackForRetry(onProceedCallback);
					queueCallbackForRetry(onDismissCallback);
					showErrorDialog(title, message, buttonLabel, button2Label, onAlertClosed, () => { onDialogDismiss(NATIVE_DIALOG_DISMISS, onProceedCallback, onDismissCallback, isCloseable); }, isCloseable);

				}
			}
		
				
		}

		/// <summary>
		/// Clears the guard before draining, so a callback that reports a new error can show its
		/// dialog at once.
		/// </summary>
		private void onDialogDismiss(string alertOutcome, Action onProceedCallback, Action onDismissCallback = null, bool isCloseable = true)
		{
			unguardErrorDialog();
			retryQueuedCallbacks( alertOutcome, onProceedCallback, onDismissCallback, isCloseable);
		}



		/// <summary>
		/// The dialog title is sent as the error field, along with the message and the device
		/// platform region from the build config.
		/// </summary>
		private void dispatchAnalyticsEvent(string error, string message)
		{
			
			List<AnalyticsData> analyticsData = new List<AnalyticsData>();
			analyticsData.Add(new AnalyticsData(error, "error"));
			analyticsData.Add(new AnalyticsData(message, "message"));
			
			string platformRegion = _buildConfigModel.devicePlatformRegion;
			analyticsData.Add(new AnalyticsData(platformRegion, "region"));
			
			
			Dictionary<string, object> eventOptions = new Dictionary<string, object>();
			eventOptions.Add("name", "game_error_gameplay");
			eventOptions.Add("data", analyticsData);
			this.dispatcher.Dispatch("AnalyticsEvent_sendAnalyticsEvent", new AnalyticsEvent("AnalyticsEvent_sendAnalyticsEvent", eventOptions));
		}


		private void logServerError( IEvent errorEvent )
		{
		}
		

		private void guardErrorDialog()
		{
			_isErrorDialogGuarded = true;
		}
		
		private void queueCallbackForRetry(Action callback)
		{
			_callbackQueue.Add(callback);
		}

		private void logNetworkError( IEvent errorEvent )
		{
		}

		private void showErrorDialog(string title, string message, string buttonLabel, string button2Label = null, Action buttonHandler = null, Action button2Handler = null, bool closable = true, Dictionary<string,string> messageTextParameters = null)
		{
			// The NATIVE_ALERT string serves both as the dispatch key and as the event's type.
			this.dispatcher.Dispatch(DialogEvent.NATIVE_ALERT, new DialogEvent(DialogEvent.NATIVE_ALERT, title, message, buttonLabel, button2Label, buttonHandler, button2Handler, closable, messageTextParameters));
		}
		
		private void unguardErrorDialog()
		{
			_isErrorDialogGuarded = false;
		}
		
		/// <summary>
		/// For non-closable dialogs the outcome decides which queued callback to discard: SUCCESS
		/// drops onDismissCallback and DISMISS drops onProceedCallback. List.Remove takes out only
		/// the first matching entry.
		/// </summary>
		private void retryQueuedCallbacks(string alertOutcome, Action onProceedCallback, Action onDismissCallback, bool isCloseable = true)
		{
			//Not all Errors have a corresponding dismiss Callback, check for null
			if (!isCloseable)
			{
				switch(alertOutcome)
				{
				case NATIVE_DIALOG_SUCCESS:
					_callbackQueue.Remove(onDismissCallback);
					break;
				case NATIVE_DIALOG_DISMISS:
					_callbackQueue.Remove(onProceedCallback);
					break;
				}
			}

			// The count is fixed before the loop, so anything a running callback queues stays in
			// the queue for the next dialog. Null entries, such as a missing dismiss callback, are
			// removed and skipped.
			int count = _callbackQueue.Count;
			for (int i = 0; i < count; i++)
			{
				//grab first callback
				Action callback = _callbackQueue[0];
				_callbackQueue.RemoveAt(0);
				if(callback != null){
					callback();
				}

				
			}
		}
		
		
	}
}
