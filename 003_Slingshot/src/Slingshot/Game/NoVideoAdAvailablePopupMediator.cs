/*
 * Connects the popup's okay and close buttons to a single handler once the view is initialized.
 * Either click turns off the close button and starts the outro, after which the view closes
 * itself.
 */
using Slingshot.Display;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class NoVideoAdAvailablePopupMediator : EventMediator
	{
		[Inject]
		public NoVideoAdAvailablePopup view { get; set; }
		
		public NoVideoAdAvailablePopupMediator()
		{
		}

		public override void OnRegister()
		{
			view.callWhenInitialized( onViewInitialized );
			base.OnRegister();
		}

		public void onViewInitialized( params object[] args )
		{
			view.btnOk.addListener( NoVideoAdAvailablePopup.OKAY_BUTTON_CLICK_EVT, closeView );
            view.btnClose.addListener( NoVideoAdAvailablePopup.CLOSE_BUTTON_CLICK_EVT, closeView );
		}

		public void closeView( IEvent evt )
		{
            view.btnClose.enabled = false;
			view.closeWithOutro();
		}
	}
}
