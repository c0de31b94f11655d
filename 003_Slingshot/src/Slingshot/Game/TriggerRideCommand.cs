/*
 * Turns a game event into a ride and starts that ride. Execute reads the event type, event id and
 * mode id from the string dictionary that createData builds. If the model's event map is not
 * loaded yet, it first dispatches a config request with no ids and continues in mapEventToRide
 * when that succeeds. mapEventToRide finds the mapping for the event, keeps a running ride whose
 * mapping has a higher priority, and otherwise requests the config for the mapped ride and mode.
 * assignRide then resets the player's ride status to the new ride, saves the change and dispatches
 * RIDE_START_EVENT.
 */
using Slingshot.Save;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using calvetra.cascade.proto;
using System.Collections.Generic;




namespace Slingshot.Game
{

	public class TriggerRideCommand : EventCommand
	{

		[Inject]
		public RideModel _rideModel { get; set; }		

		[Inject]
		public PlayerStatsModel _playerModel { get; set; }

		[Inject]
		public SaveDeltaHelper _saveHelper { get; set; }

		/// <summary>
		/// Keeps the mapping found in mapEventToRide so that the later assignRide callback can read
		/// the ride id.
		/// </summary>
		public OutcomeEventMapping _mapping { get; set; }

		public static Dictionary<string, string> createData(string eventType, string eventId, string modeId)
		{
			return new Dictionary<string, string> { {"eventType", eventType}, {"eventId", eventId}, {"modeId", modeId} };
		}

		private Dictionary<string, string> _data;

		public override void Execute()
		{
			_data 									= evt.data as Dictionary<string, string>;

			if (_rideModel.eventMap == null) {
				// With no ride id and no map, the request loads the outcome event mappings and may
				// also load the map of the current mode.
				RequestRideConfigData requestRideData 	= new RequestRideConfigData(null, null, mapEventToRide);
				dispatcher.Dispatch(RideConfigEvents.REQUEST_RIDE_CONFIG, new DataEvent(RideConfigEvents.REQUEST_RIDE_CONFIG, false, requestRideData));
			} else {
				mapEventToRide(evt);
			}
		}

		/// <summary>
		/// The event argument is not used; the ids always come from _data. That lets this method
		/// serve both as a direct call and as a success callback.
		/// </summary>
		private void mapEventToRide(IEvent evt)
		{
			string eventType						= _data != null && _data.ContainsKey("eventType") ? _data["eventType"] : null;
			string eventId							= _data != null && _data.ContainsKey("eventId") ? _data["eventId"] : null;

			_mapping								= _rideModel.getEventMapping(eventType, eventId);

			if (_mapping != null) {
				if (_playerModel.rideStatus != null && _playerModel.rideStatus.rideId != null) {
					OutcomeEventMapping currentMapping 	= _rideModel.getEventMappingByRideId(_playerModel.rideStatus.rideId);
					// Only a strictly higher current priority keeps the running ride. Example:
					// current 5 and new 3 returns here, while current 3 and new 3 replaces the
					// ride.
					if (currentMapping != null && currentMapping.priority > _mapping.priority ) {
						return;
					}
				}

				string modeId						= _data != null && _data.ContainsKey("modeId") ? _data["modeId"] : null;
				RequestRideConfigData requestRideData 	= new RequestRideConfigData(_mapping.rideId, modeId, assignRide);
				dispatcher.Dispatch(RideConfigEvents.REQUEST_RIDE_CONFIG, new DataEvent(RideConfigEvents.REQUEST_RIDE_CONFIG, false, requestRideData));
			} 
		}

		private void assignRide(IEvent evt)
		{
			
			if (_mapping != null) {
				RideConfig rideConfig				= _rideModel.getRideConfig(_mapping.rideId);
				
				// If the ride config is still not in the model, the ride is not started.
				if (rideConfig != null) {

					// The existing status object is reset in place: index and phase go back to 0
					// before the new ride id is set.
					_playerModel.rideStatus.index		= 0;
					_playerModel.rideStatus.phase		= 0;					
					_playerModel.rideStatus.rideId		= _mapping.rideId;
					
					// The saved change carries only the ride id, in a separate RideStatus object.
					RideStatus rideStatus 				= new RideStatus();
					rideStatus.rideId					= _mapping.rideId;
					_saveHelper.beginRideStatusChange(rideStatus, false);
					_saveHelper.batchChange();
					
					dispatcher.Dispatch(RideConfigEvents.RIDE_START_EVENT, new DataEvent(RideConfigEvents.RIDE_START_EVENT, false, null));
				} 				
			}
			
		}
	}
}
