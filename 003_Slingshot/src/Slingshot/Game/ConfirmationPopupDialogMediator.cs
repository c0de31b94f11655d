/*
 * Connects the confirmation popup's two buttons to their callbacks. Each click event carries the
 * handler that ConfirmationPopupDialogView attached, and the mediator runs it and then closes the
 * dialog.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	public class ConfirmationPopupDialogMediator : EventMediator
	{
		[Inject]
		public ConfirmationPopupDialogView _confirmationPopupDialogView { get; set; }
		
		public override void OnRegister()
		{
			base.OnRegister();
			
			_confirmationPopupDialogView.addListener(ConfirmationPopupDialogView.OK_BUTTON_CLICKED, onOKButtonClicked);
			_confirmationPopupDialogView.addListener(ConfirmationPopupDialogView.CANCEL_BUTTON_CLICKED, onCancelButtonClicked);
		}
		
		private void onOKButtonClicked(IEvent event_)
		{
			Dictionary<string, object> buttonData = event_.data as Dictionary<string, object>;
			
			// The view puts the "handler" key into the click data; a null handler is skipped, but
			// the dialog still closes.
			if (buttonData.ContainsKey("handler"))
			{
				System.Action buttonHandler = buttonData["handler"] as System.Action;
				
				if (buttonHandler != null)
				{
					buttonHandler();
				}
			}
			
			_confirmationPopupDialogView.close();
		}

		private void onCancelButtonClicked(IEvent event_)
		{
			// This mirrors the OK path, but the data carries the second handler passed to init.
			Dictionary<string, object> buttonData = event_.data as Dictionary<string, object>;
			
			if (buttonData.ContainsKey("handler"))
			{
				System.Action buttonHandler = buttonData["handler"] as System.Action;
				
				if (buttonHandler != null)
				{
					buttonHandler();
				}
			}
			
			_confirmationPopupDialogView.close();
		}
	}
}
