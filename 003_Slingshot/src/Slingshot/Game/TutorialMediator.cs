/*
 * Mediates a TutorialView. On registration it waits for the view to initialize, then enables the
 * close button and listens for the close button, the generic close event and, when allowed, the
 * back button. A non-empty ftueEvent is re-dispatched as FTUE_GENERATED_EVENT. Both close paths
 * remove the dispatcher listeners and play the outro, which closes the view when it finishes.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class TutorialMediator : EventMediator 
	{
		[Inject]
		public TutorialView _tutorialView
		{
			get
			{
				return _view;
			}
			set
			{
				_view = value;
			}
		}

		/// <summary>
		/// Both injected properties read and write this one backing property.
		/// </summary>
		public TutorialView _view { get; set; }
		
		public override void OnRegister()
		{
			_view.callWhenInitialized(onViewReady);
		}
		
		public void onViewReady(params object[] args)
		{
			_view.enableButtons();
			_view.addListener(TutorialView.CLOSE_BUTTON_HIT, closeButtonPressed);
			dispatcher.AddListener (TutorialView.CLOSE_GENERIC_DIALOG, closeGenericView);

			// The back-button listener is added and removed under the same flag, so the two stay
			// paired.
			if (_view.backButtonClosableDialog) {
				dispatcher.AddListener ("GameEvent_BACK_BUTTON", closeButtonPressed);
			}

			if (!string.IsNullOrEmpty(_view.ftueEvent))
			{
				// The view's FTUE event string travels under the key "event".
				var data = new System.Collections.Generic.Dictionary<string, object> {{"event", _view.ftueEvent}};
				dispatcher.Dispatch(TutorialPopupEvents.FTUE_GENERATED_EVENT, new DataEvent(TutorialPopupEvents.FTUE_GENERATED_EVENT, false, data));
			}
		}

		private void closeButtonPressed(IEvent event_)
		{
			dispatcher.RemoveListener (TutorialView.CLOSE_GENERIC_DIALOG, closeGenericView);
			if (_view.backButtonClosableDialog) {
				dispatcher.RemoveListener ("GameEvent_BACK_BUTTON", closeButtonPressed);
			}

			_view.playOutro();
		}

		private void closeGenericView(IEvent event_)
		{
			dispatcher.RemoveListener (TutorialView.CLOSE_GENERIC_DIALOG, closeGenericView);
			if (_view.backButtonClosableDialog) {
				dispatcher.RemoveListener ("GameEvent_BACK_BUTTON", closeButtonPressed);
			}
			
			_view.playOutro();
		}
	}
}
