/*
 * Starts the analytics flush timer, binds the analytics command events and tracks sessions from
 * pause and resume events. A pause submits session-end and session-time events and flushes them. A
 * resume records a new start timestamp and submits a session-start event. Both are skipped while
 * the store is open or placements are listed. A pause is also skipped when the app itself caused
 * the backgrounding, and a resume when the matching backgrounded flag is set.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
	class InitAnalyticsCommand : EventCommand
	{
		public const string INIT_ANALYTICS_COMMAND_EVENT = "InitAnalyticsCommandExecuted_Once";
		[Inject]
		public AnalyticsService _analyticsService{get;set;}

		[Inject]
		public AnalyticsPageRequestService _analyticsPageRequestServices{get;set;}

		[Inject]
		public StoreModel _storeModel{get;set;}

		[Inject]
		public PlayhavenModel _playhavenModel{get;set;}

		[Inject]
		public AuthService _authService{get;set;}
		
		public InitAnalyticsCommand()
		{}
		
		public override void Execute()
		{
			_analyticsService.startFlushTimer();

			dispatcher.AddListener("GameEvents_PAUSED", onGamePausedEvent);
			dispatcher.AddListener("GameEvents_RESUMED", onGameResumedEvent);

			// These bindings have no Once, so they stay bound after this command finishes.
			commandBinder.Bind("FlushAnalyticsCommand.FlushAnalytics").To<FlushAnalyticsCommand>();
			commandBinder.Bind("AnalyticsEvent_sendAnalyticsEvent").To<SendAnalyticsEventCommand>();
			commandBinder.Bind("Kontagent_PurchaseEvent").To<KontagentPurchaseCommand>();
		}

		private void onGamePausedEvent(IEvent evt)
		{
			// Session end is recorded only for a backgrounding the app did not cause itself, with
			// the store closed and no placements listed.
			if( _storeModel.storeOpen == false
				&& _playhavenModel.getPlacementListLength() == 0
				&& CascadeUtils.isBackgroundedByApp() == false)
			{
				//Calculate session time in seconds
				ulong sessionEndTime = (ulong)ServerTime.Instance.GetCurrentEpochTimeInMilliSecs();
				// The session time is in whole seconds. With a start of 1,000,000 ms and an end of
				// 1,045,500 ms, the code gives 45,500 / 1000 = 45, because integer division
				// truncates.
				ulong sessionTime = 0;

				if( sessionEndTime > _authService.sessionStartTimeStamp)
				{
					sessionTime = (sessionEndTime - _authService.sessionStartTimeStamp) / 1000;
				}
				else
				{
					// If the end time is not after the start, the session time stays 0 and the
					// start timestamp is reset to now.
					_authService.sessionStartTimeStamp = (ulong)ServerTime.Instance.GetCurrentEpochTimeInMilliSecs();
				}
				
				// This value is attached only to app_session_time. The session-end event carries
				// just its auto parameters.
				AnalyticsData sessionTimeData = new AnalyticsData(sessionTime.ToString(), "session_time");
				_analyticsService.submitEventWithAutoParameters("app_session_end",
					new List<string>() {"xp", "level",
						"coins", "diamonds"});

				_analyticsService.submitEventWithAutoParameters("app_session_time",
				new List<string>() {"level"}, new List<AnalyticsData>() {sessionTimeData});

				// The flush sends the end events at pause time instead of waiting for the flush
				// timer.
				_analyticsService.flush();

				//reset the app session tracking after we've flushed the session end events.
				CascadeUtils.wasAppBackgrounded();
			}
		}

		private void onGameResumedEvent(IEvent evt)
		{
			// The same backgrounded flag that the pause path resets also gates the resume, so a
			// resume is not treated as a new session when that flag is set.
			if( _storeModel.storeOpen == false
				&& _playhavenModel.getPlacementListLength() == 0
				&& CascadeUtils.wasAppBackgrounded() == false)
			{
				// This timestamp is what the next pause subtracts to work out the session length.
				_authService.sessionStartTimeStamp = (ulong)ServerTime.Instance.GetCurrentEpochTimeInMilliSecs();
				
				_analyticsService.submitEventWithAutoParameters("app_session_start",
					new List<string>() {"xp", "level",
						"coins", "diamonds"});
			}
		}
	}
}
