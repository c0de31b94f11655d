/*
 * Mediates a lobby slot icon. After the view initializes, it re-runs the view's state checks on
 * every global slot-state-change event and handles taps on the icon's button. A tap on a clickable
 * icon is moved onto the main thread, tagged with the lock and download flags, and logged as a
 * "lobby_click" analytics event. It is then routed either to the common dialog, for locked or
 * downloadable slots, or straight to slot selection. Removal unhooks the state listener and the
 * view's download-progress listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Slingshot.Core;
using strange.extensions.mediation.impl;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using UnityEngine;
using UnityEngine.UI;
using Lanmefen.Util;
using Slingshot.Assets;
using Slingshot.Rest;

namespace Slingshot.Game
{
	public class SlotIconMediator : EventMediator
	{
		private const int SLOT_TAP_FEEDBACK_TIMER_MS = 500;

		[Inject]
		public virtual SlotIconView _contentView { get; set; }

		[Inject]
		public AnalyticsService analyticsService { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			// Deferred until the view is initialized, when _button has been bound.
			_contentView.callWhenInitialized (delegate(object[] args) {

				dispatcher.AddListener(SlotIconView.SLOT_STATE_CHANGE_EVT, _contentView.checkStates);

				_contentView._button.addListener(SlotIconView.LOBBY_ICON_CLICKED, onSlotIconClicked);

			});
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(SlotIconView.SLOT_STATE_CHANGE_EVT, _contentView.checkStates);
			this._contentView.cleanupResourceDownloadQueue();
			base.OnRemove();
		}

		/// <summary>
		/// Taps on non-clickable icons are dropped; the rest are queued to run on the main thread.
		/// </summary>
		protected virtual void onSlotIconClicked(IEvent event_) {
			if ( ! this._contentView.isClickable ) {
				return;
			}

			Loom.QueueOnMainThread (() => {
				dispatchSlotIconClickStates(event_);
			}, true);
		}

		private void dispatchSlotIconClickStates(IEvent event_)
		{

			// The payload is the dictionary SlotIconView builds, with "slotIconView" and
			// "slotModel" entries.
			Dictionary<string, object> _data = (event_.data as Dictionary<string, object>);
			SlotModel _model = _data ["slotModel"] as SlotModel;
			string slotId = _model.id;

			List<AnalyticsData> analyticsParameters = new List<AnalyticsData> ();
			analyticsParameters.Add (new AnalyticsData ("SlotIcon", "clicked_content"));
			analyticsParameters.Add (new AnalyticsData (slotId, "container_content"));
			analyticsParameters.Add (new AnalyticsData (Convert.ToString(_contentView.page), "container_number"));

			// Each set flag is appended with a trailing comma except limited time, so locked plus
			// tournament gives "SlotState_isLocked,SlotState_isTournamentRunning,".
			StringBuilder states = new StringBuilder ();
			// The locked and downloadable flags are also added as keys to the shared payload, so
			// the dialog event that follows carries them.
			if (_contentView.state.getState (SlotState.IS_LOCKED)) {
				(event_.data as Dictionary<string, object>).Add(SlotState.IS_LOCKED,null);
				states.Append (SlotState.IS_LOCKED);
				states.Append (",");
			}
			if (_contentView.state.getState (SlotState.IS_DOWNLOADABLE)) {
				(event_.data as Dictionary<string, object>).Add(SlotState.IS_DOWNLOADABLE,null);
				states.Append (SlotState.IS_DOWNLOADABLE);
				states.Append (",");
			}
			if (_contentView.state.getState (SlotState.IS_DOWNLOADING)) {
				states.Append (SlotState.IS_DOWNLOADING);
				states.Append (",");
			}
			if (_contentView.state.getState (SlotState.IS_TOURNAMENT_RUNNING)) {
				states.Append (SlotState.IS_TOURNAMENT_RUNNING);
				states.Append (",");
			}
			if (_contentView.state.getState (SlotState.IS_JACKPOT_RUNNING)) {
				states.Append (SlotState.IS_JACKPOT_RUNNING);
				states.Append (",");
			}
			if (_contentView.state.getState (SlotState.IS_LIMITED_TIME)) {
				states.Append (SlotState.IS_LIMITED_TIME);
			}
			analyticsParameters.Add (new AnalyticsData (states.ToString(), "state"));

			// Locked or downloadable slots open a dialog through the common dialog event, behind a
			// cover layer, instead of launching.
			if ( _contentView.state.getState(SlotState.IS_DOWNLOADABLE) || _contentView.state.getState (SlotState.IS_LOCKED) ) {
				LoadingOverlay.showOnlyCoverLayer( .1f );
				dispatcher.Dispatch( "LobbyEvents_CommonDialogEvent", new DataEvent("LobbyEvents_CommonDialogEvent", false, event_.data) );

				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string> { "coins", "diamonds", "level" }, analyticsParameters);
			} else {
				// Playable slots are selected directly, with the slot id as destination and a
				// fixed context string.
				Dictionary<string, object> pay = new Dictionary<string, object>();
				pay.Add("destination", slotId);
				pay.Add("context", "from_lobby_to_base_mode");
				dispatcher.Dispatch( "LobbyEvents_SelectedSlot", new DataEvent( "LobbyEvents_SelectedSlot", false, pay) );

				analyticsService.submitEventWithAutoParameters("lobby_click", new List<string> { "coins", "diamonds", "level" }, analyticsParameters);
			}
		}


	}
}
