/*
 * Connects the decline popup to the context. A return-button press closes the view. The view's
 * close raises RETURN_TO_AGE_GATE, which this mediator dispatches again as SHOW_AGE_RETURN wrapped
 * in a DataEvent.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game 
{
	internal class AgeGateDeclinePopupMediator : EventMediator  
	{	
		#region dependency injection 
		[Inject]
		public AgeGateDeclinePopupView _view { get; set; }
		#endregion //dependency injection

		public override void OnRegister() 
		{
			base.OnRegister();
			_view.addListener(AgeGateDeclinePopupView.RETURN_BUTTON_PRESS, onReturn);
			_view.addListener(AgeGateDeclinePopupView.RETURN_TO_AGE_GATE, dispatchReturnToAgeGateEvent);
		}
		
		private void onReturn(IEvent e)
		{
			_view.close();
		}
		
		private void dispatchReturnToAgeGateEvent(IEvent e)
		{
			dispatcher.Dispatch(AgeGateEvents.SHOW_AGE_RETURN, new DataEvent(AgeGateEvents.SHOW_AGE_RETURN));
		}
	}
}
