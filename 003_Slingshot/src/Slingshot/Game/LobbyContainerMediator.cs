/*
 * Keeps the lobby container view in step with the latest container config and with banners
 * dismissed by a click. The view's refresh signal feeds onConfigReferesh, which stores a changed
 * config and asks the view to rebuild. An empty config just reports the container as loaded. The
 * dismiss event is dispatched by content mediators. It either removes the banner's config and
 * rebuilds at once, or, for jackpot community bonus banners that need a particle effect, leaves
 * removal to the view's delayed path and submits a coins_source analytics event. Rebuilds are
 * always deferred until the view has initialized.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto.lobbyv2;

namespace Slingshot.Game
{
	public class LobbyContainerMediator : EventMediator
	{
		[Inject]
		public LobbyContainerView containerView { get; set; }
		
		[Inject]
		public LobbyConfigModel configModel { get; set; }
		
		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		
		public  ContainerConfig currentConfig
		{
			get{ return _currentConfig;}
		}
		
		public LobbyContainerMediator()
		{
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			
			containerView._contentRefreshSignal.AddListener(onConfigReferesh);
			dispatcher.AddListener("LobbyEvents_DismissViewOnClick", onViewDismissed);
		}
		
		private void onConfigReferesh(ContainerConfig config)
		{
			// With no views the loaded signal fires at once and the held config is left as it was.
			if(config.views.Count < 1)
			{
				containerView._contentLoadedSignal.Dispatch();
			}
			else
			{
				// Checks run from cheapest to costliest: no held config, a different view count,
				// then a full protobuf comparison. Any one of them marks the config for update.
				// _updateConfig may already be true from an earlier call, because it is cleared
				// only in initUpdateContainer.
				if(_currentConfig == null)
				{
					_updateConfig = true;
				}
				else if(_currentConfig.views.Count != config.views.Count)
				{
					_updateConfig = true;
				}
				else if(!ProtobufMessageUtils.isProtoEqual(_currentConfig, config))
				{
					_updateConfig = true;
				}
				
				if(_updateConfig)
				{
					_currentConfig = config;
					updateContainer();
				}
			}
		}

		private void onViewDismissed(IEvent event_)
		{
			Dictionary<string,object> viewData = event_.data as Dictionary<string,object>;

			if(viewData.ContainsKey("viewToBeDismissed"))
			{
				LobbyContentView dismissedView = viewData["viewToBeDismissed"] as LobbyContentView;

				// Dismissals of banners whose config is not in the held config are ignored.
				if(_currentConfig.views.Contains(dismissedView.viewConfig))
				{
					_updateConfig = true;

					// In this branch the entry is not removed here; the view removes it from the
					// same config object and rebuilds once its particle delay ends.
					if(containerView.isParticleEffectRequired(dismissedView.viewConfig))
					{
						containerView.playParticleEffectOnContainer(dismissedView.viewConfig);

						string viewId = "";
						foreach(KeyValues view in dismissedView.viewConfig.properties)
						{                            
							if(view.key.Equals("id"))
							{
								viewId = view.values[0];
								break;
							}
						}

						// The jackpot name is the id up to the first underscore, so an id of
						// "grand_01" gives "grand".
						int sepratorIndex = viewId.IndexOf("_");
						string jackpotName = viewId.Substring(0,sepratorIndex);

						List<AnalyticsData> dataList = new List<AnalyticsData>();   // define analytics data 
						dataList.Add(new AnalyticsData(dismissedView.CommunityBonusAmount,"value"));
						dataList.Add(new AnalyticsData("JACKPOT_COMMUNITY_BONUS","source_name"));
						dataList.Add(new AnalyticsData(jackpotName,"slot_name"));
						dataList.Add(new AnalyticsData(string.Empty,"event_count")); // add required params
						dataList.Add(new AnalyticsData(string.Empty,"average_bet_size"));
						_analyticsService.submitEventWithMinimalParams("coins_source", dataList);
					}
					else
					{
						_currentConfig.views.Remove(dismissedView.viewConfig);
						updateContainer();
					}
				}   
			}
		}

		private void updateContainer()
		{
			// The callback runs once the view is initialized, so the view is handed whatever
			// _currentConfig holds at that moment.
			containerView.callWhenInitialized(delegate(object[] arg)
			{
				initUpdateContainer();
			});
		}
		
		private void initUpdateContainer()
		{
			containerView.updateContainer(_currentConfig);
			// Cleared after the rebuild so the next refresh is judged only by the comparisons
			// above.
			_updateConfig = false;
		}

		private ContainerConfig _currentConfig;

		private bool _updateConfig;
	}
}
