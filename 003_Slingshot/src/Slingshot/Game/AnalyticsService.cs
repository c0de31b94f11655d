/*
 * Collects analytics events into one pending batch and ships it as a single dispatcher event. Each
 * submit variant builds a list of AnalyticsData, optionally adding platform, region, device and
 * synergy ids or model-derived values, then appendToBatch serializes it to JSON and adds it to the
 * batch. The batch leaves through dispatchBatch when it holds 50 events, when the id is in the
 * urgent list, when flush is called, or when the flush timer fires. The OptionsModel shareUsage
 * flag gates both appending and dispatching.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using UnityEngine;
using calvetra.cascade.save.change;
using Newtonsoft.Json;

namespace Slingshot.Game
{
	public class AnalyticsService
	{
		/// <summary>
		/// isCommitReady uses &gt;=, so the append that brings the count to 50 dispatches at once.
		/// </summary>
		private const uint MAX_EVENTS_IN_BATCH = 50;
		private const uint BATCH_FLUSH_TIMER_INTERVAL = 300000;	// 5 * 60 * 1000
		public const string PLATFORM = "platform";
		public const string REGION = "region";
		public const string DEVICE_ID = "device_id";
		public const string SYNERGY_ID = "synergy_id";
		
	    /// <summary>
	    /// Set by each constructor call, so the most recently built service is the one the instance
	    /// property returns.
	    /// </summary>
	    private static AnalyticsService _instance = null;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		[Inject]
		public PlayerStatsModel _playerStatsModel { get; set; }
		[Inject]
		public BasePlayerModel _basePlayerModel { get; set; }
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }
		[Inject]
		public DeviceIdService _deviceIdService { get; set; }
		[Inject]
		public SynergyIdentity synergyId { get; set; }
		[Inject]
	    public TntId tntID { get; set; }
		[Inject]
	    public OptionsModel optionsModel { get; set; }
	    
		/// <summary>
		/// When no service has been constructed it logs an error and still returns null, so callers
		/// must check the result.
		/// </summary>
		public static AnalyticsService instance
		{
			get
			{
			    if (_instance == null)
			    {
			        Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Analytics instance is null");
			    }
			    return _instance;
			}
		}

		public void setPlayerStatsModel(PlayerStatsModel playerStatsModel)
		{
			_playerStatsModel = playerStatsModel;
		}

		TimerPlus _batchFlushTimer = null;

		AnalyticsChanges _batch;		// dispatches analytics after reaching 50 events at once or 5 mins have passed
	    /// <summary>
	    /// isUrgentEvent treats a null list as holding no urgent ids, so while it is null only the
	    /// count, flush and the timer send events.
	    /// </summary>
	    List<string> _urgentEvents;

		bool isCommitReady
		{
            get { return _batch.changes.Count >= MAX_EVENTS_IN_BATCH; }
		}

		public AnalyticsService ()
		{
			_instance = this;
			_batch = new AnalyticsChanges();
		}

		~AnalyticsService()
		{
			if (_batchFlushTimer != null)
			{
				_batchFlushTimer.stop();
				_batchFlushTimer = null;
			}
		}
		
		public void startFlushTimer()
		{
			_batchFlushTimer = null;
			_batchFlushTimer = TimerPlus.startTimer(BATCH_FLUSH_TIMER_INTERVAL, batchFlushTimerHandler);
		}
		
		public void submitEvent(string eventType, List<AnalyticsData> data = null)
		{
			if(data == null) data = new List<AnalyticsData>();
			appendToBatch(eventType, data);
		}
		
		/// <summary>
		/// Adds platform, synergy id (an empty string when no synergyId is injected) and device id
		/// to the caller's own list, which stays changed after the call.
		/// </summary>
		public void submitEventWithMinimalParams(string eventType, List<AnalyticsData> data = null)
		{
			if(data == null) data = new List<AnalyticsData>();
			AnalyticsData analyticsData = new AnalyticsData(RestServiceCommand.getDevicePlatform(), PLATFORM);
			data.Add(analyticsData);
			if(synergyId == null)										// synergyId isn't available
				analyticsData = new AnalyticsData(string.Empty, SYNERGY_ID);
			else
				analyticsData = new AnalyticsData(synergyId.synergyUserId, SYNERGY_ID);
			data.Add(analyticsData);
			
			analyticsData = new AnalyticsData(_deviceIdService.deviceId, DEVICE_ID);
			data.Add(analyticsData);

			appendToBatch(eventType, data);
		}
		
		// submits analytic with parameters like xp, level, coins, diamonds
		// call this method when resuming the game to make sure we're up to date with such data
		// this is needed because model properies are not persisted
		// UPD: initialized BasePlayerModel from restfull server and then loaded from persistent file
		public void submitEventWithAutoParameters(string eventType, List<string> parameters = null, List<AnalyticsData> data = null)
		{
			// Entries are appended to the caller's list in this order: platform, region, device
			// id, then one entry per requested name in the given order; names getValueForParameter
			// does not know get an empty value.
			AnalyticsData analyticsData = null;
			
			if(parameters == null) parameters = new List<string>(); 
			if(data == null) data = new List<AnalyticsData>();

			analyticsData = new AnalyticsData(RestServiceCommand.getDevicePlatform(), PLATFORM);
			data.Add(analyticsData);
			string platformRegion = _buildConfigModel.devicePlatformRegion;
			analyticsData = new AnalyticsData(platformRegion, REGION);
			data.Add(analyticsData);
			analyticsData = new AnalyticsData(_deviceIdService.deviceId, DEVICE_ID);
			data.Add(analyticsData);
			List<AnalyticsData> autoData = getDataForParameters(parameters);
			if (autoData.Count > 0) {
				data.AddRange(autoData);
			}
			appendToBatch(eventType, data);
		}

		/// <summary>
		/// Later entries win on a repeated parameter name, so two "platform" entries leave the
		/// second value; a null list throws on Count.
		/// </summary>
		public Dictionary<string, string> convertAnalyticsDataToDictionary(List<AnalyticsData> data) {
			Dictionary<string, string> result = new Dictionary<string, string>();
			for (int i = 0; i < data.Count; i++) {
				result[data[i].parameter] = data[i].data;
			}
			return result;
		}

		public void flush()
		{
			dispatchBatch();
		}

		private void appendToBatch(string eventType, object data)
		{
			// With usage sharing off the event is dropped here, not held for later.
			if(!optionsModel.shareUsage) { return; }

			AnalyticsChange analyticsEvent = new AnalyticsChange();
			analyticsEvent.event_id = eventType;
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic["properties"] = data;
			// The list is serialized now as {"properties": data}, so changing the list after the
			// submit call does not change the queued event.
			analyticsEvent.event_data = JsonConvert.SerializeObject(dic);
			_batch.changes.Add(analyticsEvent);
			
	        if (isCommitReady || isUrgentEvent(eventType))      // one of the commit conditions is met
	        {
	            dispatchBatch();
	        }
		}

	    private bool isUrgentEvent(string eventType)
	    {
	        // string.Equals is ordinal and case-sensitive, so ids must match the list entry
	        // exactly.
	        return _urgentEvents != null && (_urgentEvents.FindIndex(x => x.Equals(eventType)) != -1);
	    }

		private void batchFlushTimerHandler()
		{
			dispatchBatch();
		}

		private void dispatchBatch()
		{
			// Checked here as well because the flag may turn off after events were queued; those
			// events then stay in the batch until sharing is on again and a dispatch runs.
			if(!optionsModel.shareUsage) { return; }

			if (_batch.changes.Count > 0)
			{
				Dictionary<string, object> dic = new Dictionary<string, object>();
				// The dictionary carries _batch itself, and its change list is cleared right after
				// Dispatch returns, so anything reading it later sees an empty list.
				dic["changes"] = _batch;
				dispatcher.Dispatch("AnalyticsChange", new RestServiceCommandEvent("AnalyticsChange", dic));
				_batch.changes.Clear();
			}
		}

		private List<AnalyticsData> getDataForParameters(List<string> parameters)
		{
			List<AnalyticsData> data = new List<AnalyticsData>();
			for (int i = 0; i < parameters.Count; i++) {
				string parameterValue = getValueForParameter(parameters[i]);
				AnalyticsData analyticsData = new AnalyticsData(parameterValue, parameters[i]);
				data.Add(analyticsData);
			}
			return data;
		}
		
		/// <summary>
		/// TIMESTAMP here is the raw GetServerEpochTime value, not divided by 1000 as in
		/// AnalyticsPageRequestService; unknown names return an empty string.
		/// </summary>
		private string getValueForParameter(string parameter)
		{
			string result;
			switch (parameter)
			{
			case AnalyticsParameter.XP:
				result = _playerStatsModel.xp.points.ToString();
				break;
			case AnalyticsParameter.LEVEL:
				result = _playerStatsModel.xp.level.ToString();
				break;
			case AnalyticsParameter.COINS:
				result = _basePlayerModel.coins.ToString();
				break;
			case AnalyticsParameter.DIAMONDS:
				result = _basePlayerModel.diamonds.ToString();
				break;
			case AnalyticsParameter.TIMESTAMP:
				long timestamp = Singleton<ServerTime>.Instance.GetServerEpochTime();
				result = timestamp.ToString();
				break;
			default:
				result = string.Empty;
				break;
			}
			return result;
		}

	}
}
