/*
 * Loads a ride config, an outcome mapping and the outcome event mappings into RideModel, then
 * reports the result through callbacks. RequestRideConfigData carries the ride id, the map id and
 * the two callbacks. Execute uses the model's current mode when no map id is given. If both the
 * ride and the map are already cached, the success callback is called at once with the incoming
 * event. Otherwise a Barrier tracks three named tasks. Each task is completed right away when it
 * is not needed, or completed in its success handler after a ConfigService request. Once all three
 * are done, the barrier calls onSuccess.
 */
using Slingshot.Core;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using strange.extensions.command.api;
using calvetra.cascade.proto;




namespace Slingshot.Game
{
	public class RequestRideConfigData
	{
		public RequestRideConfigData(string _id = null, string _map = null, EventCallback _onSuccess = null, EventCallback _onFail = null)
		{
			id 				= _id;
			map 			= _map;
			onSuccess 		= _onSuccess;
			onFail 			= _onFail;
		}
		
		public string id { get; set; }
		public string map { get; set; }
		public EventCallback onSuccess { get; set; }
		public EventCallback onFail { get; set; }
	}

	
	public class RequestRideConfigCommand : EventCommand
	{
	

		/// <summary>
		/// The request names are formed by appending these suffixes. Example: ride id "ride1" is
		/// requested as "ride1_config", and map "m" as "m_outcomes".
		/// </summary>
		static public string RIDE_SUFFIX = "_config";
		static public string MAP_SUFFIX = "_outcomes";

		private string _id;
		private string _map;
		private EventCallback _successCallback;
		private EventCallback _failCallback;

		private Barrier _barrier;

		[Inject]
		public RideModel _model { get; set; }

		[Inject]
		public ConfigService _configService { get; set; }


		
		
		public override void Execute()
		{
			RequestRideConfigData data			= evt.data as RequestRideConfigData;

			_id 								= data.id;
			_map 								= data.map;
			
			// The current mode is used only when no map was given. If both are null, the map task
			// is completed without any request.
			if (_map == null && _model.currentMode != null) {
				_map = _model.currentMode;
			}
			_successCallback					= data.onSuccess;
			_failCallback 						= data.onFail;

			RideConfig cachedRide				= _model.getRideConfig(_id);
			OutcomeMapping cachedMap			= _model.getOutcomeMap(_map);

			_barrier 							= new Barrier();
			_barrier.onComplete					= onSuccess;
			_barrier.addPendingTask("ride");
			_barrier.addPendingTask("map");
			_barrier.addPendingTask("outcome_events");


			// This early return happens before the outcome-events check, so a cached ride and map
			// report success whether or not the event map is loaded.
			if (cachedRide != null && cachedMap != null) {
				if (_successCallback != null) {
					_successCallback(evt);
				}
				return;
			}
			if (_id != null && cachedRide == null) {
				try {
					_configService.getConfig(_id + RIDE_SUFFIX, typeof(RideConfig), onRideSuccess);
				} catch (CommandException ce) {
					onGetRideBundleFail(ce);
				}
			} else {
				_barrier.completePendingTask("ride");
			}

			if (_map != null && cachedMap == null) {
				try {
					_configService.getConfig(_map + MAP_SUFFIX, typeof(OutcomeMapping), onMapSuccess);
				} catch (CommandException ce) {
					onGetRideBundleFail(ce);
				}
			} else {
				_barrier.completePendingTask("map");
			}

			if (_model.eventMap == null) {
				try {
					_configService.getConfig("outcome_events", typeof(OutcomeEventMappings), onOutcomeEventsSuccess);
				} catch (CommandException ce) {
					onGetRideBundleFail(ce);
				}
			} else {
				_barrier.completePendingTask("outcome_events");
			}
		}

		/// <summary>
		/// The error is not passed on; the fail callback always receives null.
		/// </summary>
		private void onGetRideBundleFail(object error)
		{
			if (_failCallback != null) {
				_failCallback(null);
			}
		}

		/// <summary>
		/// Called by the barrier once all three tasks are complete. It passes null to the callback,
		/// unlike the cached path, which passes the original event.
		/// </summary>
		private void onSuccess(IEvent event_)
		{
			if (_successCallback != null) {
				_successCallback(null);
			}
		}

		private void onOutcomeEventsSuccess(IEvent evt)
		{
			// Each success handler reads the loaded object from ConfigRequestState.returnData,
			// stores it in the model and only then completes its task. This ensures the model
			// holds all the data before success is reported.
			OutcomeEventMappings data 			= (evt.data as ConfigRequestState).returnData as OutcomeEventMappings;

			_model.eventMap 					= data;

			_barrier.completePendingTask("outcome_events");
		}
		private void onRideSuccess(IEvent evt)
		{
			ConfigRequestState state 			= evt.data as ConfigRequestState;
			RideConfig data 					= state.returnData as RideConfig;
			_model.addRideConfig(data);

			_barrier.completePendingTask("ride");
		}

		private void onMapSuccess(IEvent evt)
		{
			ConfigRequestState state 			= evt.data as ConfigRequestState;
			OutcomeMapping data 				= state.returnData as OutcomeMapping;
			_model.addMapping(data);

			_barrier.completePendingTask("map");

		}
	}
}
