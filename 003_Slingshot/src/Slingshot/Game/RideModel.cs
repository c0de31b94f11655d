/*
 * Drives a scripted ride of spin outcomes for the player. Ride configs and per-mode outcome
 * mappings are registered by id, and beginSpins picks a mode and rebuilds a table of that mode's
 * outcomes keyed by type. Each nextSpin resolves the ride config from the player's saved ride
 * status and moves through the ride's phase sequence whenever the current phase is complete. It
 * then takes an outcome type from a coin guard or from the phase's outcome sequence and returns a
 * random entry of that outcome. Progress (phase, index, coins at phase start) lives in
 * _playerStats.rideStatus, and finishRide records the change through the save helper and clears
 * it.
 */
using System;
using System.Collections.Generic;

using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Save;
using Lanmefen.Logging;


namespace Slingshot.Game
{
	public class RideConfigEvents
	{
		public static string REQUEST_RIDE_CONFIG = "RideConfigEvents_RequestRideConfig";
		public static string RIDE_TRIGGER_EVENT = "RideConfigEvents_RideTriggerEvent";
		public static string RIDE_START_EVENT = "RideConfigEvents_RideStartEvent";
		public static string COLLECTION_EVENT = "collection";
		public static string PURCHASE_EVENT = "purchase";
	}

	public class RideModel
	{
		private Dictionary<string,RideConfig> _rideConfigs = null;
		private Dictionary<string, OutcomeMapping> _outcomeMap = null;

		private string _currentMode;
		/// <summary>
		/// Outcomes of the current mode keyed by outcome type; null when no mode is set or the mode
		/// has no mapping, which makes nextSpin return null.
		/// </summary>
		private Dictionary<string, OutcomeConfig> _currentOutcomeMap = null;
		private RideConfig _currentRideConfig = null;
		/// <summary>
		/// Phase being played; null before the first nextSpin and after finishRide, so the next
		/// setupNextPhase resumes from the phase number stored in the ride status.
		/// </summary>
		private PhaseConfig _currentPhase = null;

		private OutcomeEventMappings _eventMap = null;

		private PlayerStatsModel _playerStats;
		private BasePlayerModel _player;

		private SaveDeltaHelper _saveDeltaHelper;

		public RideModel( BasePlayerModel player, PlayerStatsModel playerStats, SaveDeltaHelper saveDeltaHelper )
		{
			_player = player;
			_playerStats = playerStats;
			_saveDeltaHelper = saveDeltaHelper;
		}

		public void setPlayerStatsModel( PlayerStatsModel playerStatsModel ) {
			_playerStats = playerStatsModel;
		}

		/// <summary>
		/// A config whose id is already present replaces the earlier one; a null config is ignored
		/// and one without an id is only logged.
		/// </summary>
		public void addRideConfig( RideConfig config ) {
			if( null != config ) {
				if( null == _rideConfigs ) {
					_rideConfigs = new Dictionary<string, RideConfig>();
				}
				if( null != config.id ) {
					if( _rideConfigs.ContainsKey( config.id ) ) {
						_rideConfigs[ config.id ] = config;
					} else {
						_rideConfigs.Add( config.id, config );
					}
				} else {
					Logger.LogError( LogGroups.Gameplay, "addRideConfigs config.id was not found." );
				}
			}
		}

		public void addMapping( OutcomeMapping mapping ) {
			if ( null != mapping ) {
				if( null == _outcomeMap ){
					_outcomeMap = new Dictionary<string, OutcomeMapping>();
				}
				if ( _outcomeMap.ContainsKey( mapping.id ) ) {
					_outcomeMap[ mapping.id ] = mapping;
				} else {
					_outcomeMap.Add ( mapping.id, mapping );
				}
				// someone was nice enough to add the mappings after setting a mode
				updateMappings();			
			}
		}

		public OutcomeEventMappings eventMap {
			get{
				return _eventMap;
			}
			set{
				_eventMap = value;
			}
		}

		public RideConfig getRideConfig( string id ) {
			if( null != _rideConfigs && _rideConfigs.ContainsKey( id ) ) {
				return _rideConfigs[ id ];
			} else {
				return null;
			}
		}

		public OutcomeMapping getOutcomeMap( string id ) {
			if( null != _outcomeMap && _outcomeMap.ContainsKey( id ) ) {
				return _outcomeMap[ id ];
			} else {
				return null;
			}
		}

		/// <summary>
		/// Returns the first mapping in list order with a matching event type; if it specifies an
		/// event id, eventId must equal it, and if not, only a null or empty eventId matches.
		/// </summary>
		public OutcomeEventMapping getEventMapping( string eventType, string eventId ) {
			if( null != _eventMap ) {
				for (int i = 0; i < _eventMap.mappings.Count; i++) {
					OutcomeEventMapping mapping_ = _eventMap.mappings[i];
					if ( mapping_.eventType.Equals( eventType ) ){
						if( true == mapping_.eventIdSpecified ){
							if( true == mapping_.eventId.Equals( eventId ) ){
								return mapping_;
							}
						} else {
							if( null == eventId || eventId.Length == 0 ){
								return mapping_;
							}
						}
					}
				}
			}
			return null;
		}

		public OutcomeEventMapping getEventMappingByRideId( string rideId ) {
			if( null != _eventMap ) {
				foreach (OutcomeEventMapping mapping_ in _eventMap.mappings) {
				if ( mapping_.rideId.Equals( rideId ) ) {
						return mapping_;
					}
				}
			}
            return null;
		}

		/// <summary>
		/// Both this and addMapping rebuild the outcome table, so the mode and the mappings can
		/// arrive in either order.
		/// </summary>
		public void beginSpins( string modeId ) {
			_currentMode = modeId;
			updateMappings();
		}

		private void updateMappings() {
			if ( null != _currentMode && null != _outcomeMap && _outcomeMap.ContainsKey( _currentMode ) ) {
				List<OutcomeConfig> outcomes = _outcomeMap[ _currentMode ].outcomes;
				_currentOutcomeMap = new Dictionary<string, OutcomeConfig>();
				foreach(OutcomeConfig outcome in outcomes) {
					if( _currentOutcomeMap.ContainsKey( outcome.type ) ) {
						_currentOutcomeMap[ outcome.type ] = outcome;
					} else {
						_currentOutcomeMap.Add( outcome.type, outcome );
					}
				}
			} else {
				_currentOutcomeMap = null;
			}
			updateRideConfig();
		}

		/// <summary>
		/// Assigns only when the player's ride id is set and registered; otherwise the previous
		/// config stays in place.
		/// </summary>
		private void updateRideConfig () {
			if( null != _playerStats.rideStatus.rideId &&
				null != _rideConfigs && 
				_rideConfigs.ContainsKey( _playerStats.rideStatus.rideId ) ) 
			{
				_currentRideConfig = _rideConfigs[ _playerStats.rideStatus.rideId ];
			}
		}

		/// <summary>
		/// Returns null without consuming a step when there is no ride id, outcome table or ride
		/// config, and also when the phase step ends the ride.
		/// </summary>
		public Gaffe nextSpin() {
			if( null != _playerStats.rideStatus.rideId ) {
				if( null == _currentRideConfig ) {
					updateRideConfig();
				}
				if( null != _currentOutcomeMap && null != _currentRideConfig ) {
					if(calculatePhase()) {
						return null;
					}
					string outcomeType = calculateOutcomeType();
					OutcomeConfig currentOutcome = null;
					if(!string.IsNullOrEmpty(outcomeType) && _currentOutcomeMap.ContainsKey( outcomeType ) ) {
						currentOutcome = _currentOutcomeMap[ outcomeType ];
					}

					// The index advances even when the chosen type has no outcome config, so a
					// missing type still uses up one step of the sequence.
					_playerStats.rideStatus.index++;

					if( null == currentOutcome ) {
						return null;
					}
					Gaffe gaffe = currentOutcome.outcomes[ RandomNumberGeneratorUtil.getNextInt( currentOutcome.outcomes.Count ) ];

					return gaffe;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first guard in list order whose threshold is at or above the player's coins
		/// and that has overrides; with thresholds 1000 then 5000 and 800 coins, the first guard
		/// wins.
		/// </summary>
		public GuardRail getCorrectGuard() {
			if( null != _currentPhase && null != _currentPhase.guards ) {
				foreach( GuardRail guard in _currentPhase.guards ) {
					if( _player.coins <= guard.threshold && null != guard.overrides  ) {
						return guard;
					}
				}
			}
			return null;
		}

		public string pickGuardedOutcome( GuardRail guard ) {
			string result = null;
			uint totalOverrideWeight = 0;
			
			if ( null == guard.overrides || guard.overrides.Count == 0 ) {
				return null;
			} 

			foreach( OverrideConfig _overrides in guard.overrides ) {
				totalOverrideWeight += _overrides.weight;
			}

			// Draws from 1 to the total weight inclusive and walks the overrides subtracting
			// weights; with weights 3 and 5 the draw ranges over 1..8, 1..3 picking the first.
			for( int i = 0, rand = RandomNumberGeneratorUtil.getNextInt( (int)totalOverrideWeight ) + 1; rand > 0 && i < guard.overrides.Count; rand -= ( int )guard.overrides[ i ].weight, i++ ) {
				result = guard.overrides[ i ].outcome;
			}

			return result;
		}

		/// <summary>
		/// A matching guard overrides the scripted sequence; otherwise the step at the current
		/// index is used, which calculatePhase has already kept inside the sequence.
		/// </summary>
		public string calculateOutcomeType() {
			string nextOutcomeType = null;
			if( null == _currentPhase ) {
				return null;
			}

			GuardRail guard = getCorrectGuard();


			if( null != guard ) {
				nextOutcomeType = pickGuardedOutcome( guard );
			} else {
				nextOutcomeType = _currentPhase.outcomeSequences[ ( int )_playerStats.rideStatus.index ];
			}
			return nextOutcomeType;
		}

		/// <summary>
		/// Keeps moving on while the current phase counts as complete, so phases that end at once
		/// are passed over; returns true only when the ride ended.
		/// </summary>
		public bool calculatePhase() {
			while( isPhaseComplete() ) {
				if( setupNextPhase() ) {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// A phase is complete when there is none yet, the status has no data, the index has run
		/// past the outcome sequence, or coins moved past a threshold scaled by 100 from the phase
		/// start: with 5000 coins at start and a min threshold of 20, coins of 3000 or less end it.
		/// </summary>
		private bool isPhaseComplete() {
			// checking phase status here because phase isn't incremented yet, so no need to
			//    dirty the phase status until we're actually done there.
			if( null == _currentPhase || false == isPlayerRideStatusValid() || _playerStats.rideStatus.index >= _currentPhase.outcomeSequences.Count ||
				( _currentPhase.minCoinDeltaThresholdSpecified && ( _player.coins <= ( long )( _playerStats.rideStatus.coinsAtStartOfPhase - _currentPhase.minCoinDeltaThreshold * 100 ) ) ) || 
				( _currentPhase.maxCoinDeltaThresholdSpecified && ( _player.coins >= ( long )( _playerStats.rideStatus.coinsAtStartOfPhase + _currentPhase.maxCoinDeltaThreshold * 100 ) ) ) ) {
				return true;
			}
			return false;
		}
		private bool isPlayerRideStatusValid() {
			return _playerStats.rideStatus.hasRideStatusData();
		}

		/// <summary>
		/// On the first call _currentPhase is null, so the stored phase and index are kept and play
		/// resumes there; later calls step the phase and restart the index, and coins are
		/// snapshotted for the new phase's thresholds.
		/// </summary>
		private bool setupNextPhase(){
			if( null != _currentPhase ) {
				_playerStats.rideStatus.phase++;
				_playerStats.rideStatus.index = 0;
			}
			_playerStats.rideStatus.coinsAtStartOfPhase = ( ulong )_player.coins;

			if( null == _currentRideConfig ) {
				updateRideConfig();
			}

			// Phase ids are looked up by matching the sequence step against the ride's phase list;
			// if no id matches, the current phase stays (the step is skipped when there is none)
			// and false is returned.
			if( _playerStats.rideStatus.phase < _currentRideConfig.phaseSequence.Count ) {
				string phaseSequenceStep = _currentRideConfig.phaseSequence[ ( int )_playerStats.rideStatus.phase ];
				foreach( PhaseConfig nextPhase in _currentRideConfig.phases ) {
					if( nextPhase.id.Equals( phaseSequenceStep ) ) {
						_currentPhase = nextPhase; // set to null and we're done, waiting on next request for ride.
						return false;
					}
				}
			} else {
				// we're done bail out.
				finishRide();
				return true;
			}
			if( null == _currentPhase ) {
				_playerStats.rideStatus.phase++;
			}
			return false;
		}

		public string currentMode {
			get {
				return _currentMode;
			}
			// Unlike beginSpins, this setter does not rebuild the outcome table or the ride
			// config.
			set {
				_currentMode = value;
			}
		}

		/// <summary>
		/// Records and batches a ride status change through the save helper before resetting the
		/// status, then clears the cached outcomes, phase and config so the next ride starts over.
		/// </summary>
		public void finishRide() {

			_saveDeltaHelper.beginRideStatusChange( null, true );
			_saveDeltaHelper.batchChange();
			_playerStats.rideStatus.reset();
			_currentOutcomeMap = null;
			_currentPhase = null;
			_currentRideConfig = null;
		}
	}
}
