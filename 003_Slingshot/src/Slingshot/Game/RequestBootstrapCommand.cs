/*
 * Fetches the bootstrap configuration and applies it to the cascade config model, the save
 * service's interval settings and the kill switch flags. It then starts the DLC version and config
 * index requests. A barrier waits for two events, "GameInitEvents_Complete" and
 * "GetConfigIndexCommand_Loaded", and COMPLETE is dispatched once both have arrived. The DLC index
 * request is chained behind the DLC version answer and is not part of the barrier. The synergy
 * user id is placed in the request data of every call.
 */
using calvetra.cascade.proto;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;
using Lanmefen.Web;
using Slingshot.Save;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Session;
using ProtoBuf;

using LogLevel = Lanmefen.Logging.LogLevel;
using LogGroup = Lanmefen.Logging.LogGroups;
using Logger =   Lanmefen.Logging.Logger;


namespace Slingshot.Game
{
	public class RequestBootstrapCommand : RestServiceCommand
	{
		public const string BOOTSTRAP = "RequestBootstrapCommand_BOOTSTRAP";
		public const string COMPLETE  = "RequestBootstrapCommand_COMPLETE";

		[Inject]
		public SaveService _saveService { get; set; }
		
		[Inject]
		public KillSwitchService _killSwitchService { get; set; }
		
		[Inject]
		public SynergyIdentity _synergyId { get; set; }

		private CascadeConfigModel    _cascadeConfigModel;
		
		/// <summary>
		/// Holds the two event names that must both be reported before COMPLETE. The names also
		/// serve as task keys, since onBarrierEventComplete completes a task by the type of the
		/// event it received.
		/// </summary>
		private Barrier _barrier;

		public RequestBootstrapCommand (CascadeConfigModel cascadeConfigModel)
		{
			_barrier = new Barrier();
			_barrier.addPendingTask("GameInitEvents_Complete");
			_barrier.addPendingTask("GetConfigIndexCommand_Loaded");
			_cascadeConfigModel = cascadeConfigModel;		
		}
		
		public override void Execute()
		{
			base.Execute();
		}

		protected override void populate() 
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();
			// Whether or not an earlier populate left a value, the entry ends up holding the
			// current synergy user id.
			if (_requestData.ContainsKey("synergyId"))
			{
				_requestData["synergyId"] = _synergyId.synergyUserId;
			}
			else
			{
				_requestData.Add("synergyId", _synergyId.synergyUserId);
			}
		}
		
		protected override void onSuccessHandler(IEvent results)
		{
			RequestData rd	                = results.data as RequestData;
			BootStrapConfig bootstrapConfig = rd.parsedResponse as BootStrapConfig;
			
			// A reply that does not parse as BootStrapConfig is logged and handled as a network
			// error. In that case no config is applied and the barrier is never armed.
			if(bootstrapConfig == null)
			{
				Logger.LogError(LogGroup.Network, "Unable to fetch bootstrap config.");
				processNetworkError(results);
				return;
			}
			
			updateCascadeConfig(bootstrapConfig);
			updateSaveServiceConfiguration(bootstrapConfig);
			updateKillSwitchConfig(bootstrapConfig);

			
			// The completion callback and the listeners are registered before the two requests are
			// dispatched, so an answer raised during the Dispatch calls themselves is still
			// caught.
			_barrier.onComplete = dispatchComplete;

			dispatcher.AddListener("Got_DlcVersion", dispatchDlcIndex);
			dispatcher.AddListener("GameInitEvents_Complete", onBarrierEventComplete);
			dispatcher.AddListener("GetConfigIndexCommand_Loaded", onBarrierEventComplete);

			dispatcher.Dispatch("DlcVersion", new RestServiceCommandEvent("DlcVersion"));
			dispatcher.Dispatch("GetConfigIndexCommand", new RestServiceCommandEvent("GetConfigIndexCommand"));

			base.onSuccessHandler(results);
			
		}

		private void dispatchDlcIndex(IEvent payload)
		{
			// Removes itself first, so the DLC index is requested at most once for this command
			// even if the version event fires again.
			dispatcher.RemoveListener("Got_DlcVersion", dispatchDlcIndex);

			dispatcher.Dispatch("DlcIndex", new RestServiceCommandEvent("DlcIndex"));
		}

		private void onBarrierEventComplete(IEvent event_)
		{
			// Each barrier listener unregisters only for the event type it just received, which
			// leaves the other listener waiting.
			dispatcher.RemoveListener(event_.type, onBarrierEventComplete);
			_barrier.completePendingTask((string)event_.type);
		}

		private void dispatchComplete(IEvent event_)
		{
			dispatcher.Dispatch(COMPLETE, new DataEvent(COMPLETE));
		}

		private void updateCascadeConfig(BootStrapConfig bootstrapConfig) 
		{
			_cascadeConfigModel.bootstrapConfig = bootstrapConfig;
		}
		
		private void updateKillSwitchConfig(BootStrapConfig bootstrapConfig)
		{
			// When the kill switch block is present, all thirteen flags are copied from it. When
			// it is missing, only the three flags in the else branch are turned on, and every
			// other flag keeps its current value.
			if(bootstrapConfig.killSwitchConfig != null)
			{
				//Update kill switch service model here.
				_killSwitchService.tntAuthEnabled = bootstrapConfig.killSwitchConfig.tntAuthEnabled;
				_killSwitchService.collectiblesEnabled = bootstrapConfig.killSwitchConfig.collectiblesEnabled;
				_killSwitchService.googleGamesBrowserLoginEnabled = bootstrapConfig.killSwitchConfig.googleGamesBrowserLoginEnabled;
				_killSwitchService.tournamentsEnabled = bootstrapConfig.killSwitchConfig.tournamentsEnabled;
				_killSwitchService.questsEnabled = bootstrapConfig.killSwitchConfig.questsEnabled;
				_killSwitchService.playHavenEnabled = bootstrapConfig.killSwitchConfig.playhavenEnabled;
				_killSwitchService.wwceEnabled = bootstrapConfig.killSwitchConfig.wwceEnabled;
				_killSwitchService.gpgsSigninFtueEnabled = bootstrapConfig.killSwitchConfig.gpgsSigninFtueEnabled;
				_killSwitchService.rateMyAppEnabled = bootstrapConfig.killSwitchConfig.rateMyAppEnabled;
				_killSwitchService.miniStoreEnabled = bootstrapConfig.killSwitchConfig.ministoreEnabled;
				_killSwitchService.softRestartEnabled = bootstrapConfig.killSwitchConfig.softRestartEnabled;
				_killSwitchService.videoAdsEnabled = bootstrapConfig.killSwitchConfig.videoAdEnabled;
				_killSwitchService.mSafeEnabled = bootstrapConfig.killSwitchConfig.mSafeEnabled ;
			}
			else 
			{
				//special case for missing killswitch params in bootstrap json for catch-22 of user needing killswitch check in order
				//to be able to login with google games browser login
				_killSwitchService.tntAuthEnabled = true;
				_killSwitchService.collectiblesEnabled = true;
				_killSwitchService.googleGamesBrowserLoginEnabled = true;
			}
		}
		
		private void updateSaveServiceConfiguration(BootStrapConfig response)
		{
			// Each interval is applied only when the response marks it as specified. An absent
			// block or an unspecified field leaves the save service's current value in place.
			if (response.saveIntervalConfig != null)
			{
				SaveIntervalConfig saveConfig = response.saveIntervalConfig;
				if(saveConfig.transactionsBetweenSavesIntervalSpecified)
				{
					//update the transactions between save delta block configuration
					_saveService.minBatchSizeToSend = saveConfig.transactionsBetweenSavesInterval;
				}
				if(saveConfig.secondsBetweenSavesIntervalSpecified)
				{
					//update the seconds between auto save configuration
					_saveService.saveIntervalSeconds = saveConfig.secondsBetweenSavesInterval;
				}
			}
		}

	}
}
