/*
 * Handles the OK press on the recurring-failure popup. It closes the popup first, then routes to
 * either the final failure popup or the age gate, depending on the attempt counts in the model.
 */
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game 
{
	internal class AgeGateFailRecurringPopupMediator : EventMediator
	{
		#region dependency injection 
		[Inject]
		public AgeGateFailRecurringPopupView _view { get; set; }
		
		[Inject]
		public AgeGateModel _model { get; set; }
		#endregion //dependency injection

		public override void OnRegister()
		{
			base.OnRegister();
			
			_view.addListener(AgeGateFailRecurringPopupView.RETURN_BUTTON_PRESS, onReturn);
		}
		
		private void onReturn(IEvent e)
		{			
			_view.close();
			
			// A max of 0 means no limit, so the gate is shown again. With a max of 3, any count of
			// 3 or more attempts goes to the failure popup.
			if (_model.maxNumofAttempts > 0 && _model.numOfAttempts >= _model.maxNumofAttempts)
			{
				dispatcher.Dispatch(AgeGateEvents.SHOW_AGE_FAIL, new DataEvent(AgeGateEvents.SHOW_AGE_FAIL));
			}
			else
			{
				dispatcher.Dispatch(AgeGateEvents.SHOW_AGE_GATE, new DataEvent(AgeGateEvents.SHOW_AGE_GATE));
			}
		}
	}
}
