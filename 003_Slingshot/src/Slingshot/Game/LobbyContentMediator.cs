/*
 * Wires a single lobby banner's input and config properties once its view has initialized. Click,
 * press and scroll listeners are attached only when the banner has a deeplink. Properties can set
 * the player's daily free spin count or click the banner automatically once the lobby is ready. A
 * click plays the hit-area animation, saves and dispatches a dismiss for dismissable banners,
 * opens the deeplink and submits a lobby_click analytics event. For store and direct-purchase
 * links, that event waits on the analytics queue until a purchase completes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using Slingshot.Rest;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Save;
using calvetra.cascade.proto.lobbyv2;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class LobbyContentMediator : EventMediator
	{
		[Inject]
		public LobbyContentView view { get; set; }
		
		[Inject]
		public DeepLinkService _deepLinkService { get; set; }
		
		[Inject]
		public AnalyticsService analyticsService { get; set;}
		
		[Inject]
		public ActionsQueueManager actionsQueueManager { get; set; }
		
		[Inject]
		public PlayerStatsModel _playerStatsModel { get; set; }
		
		[Inject]
		public SaveDeltaHelper _saveHelper { get; set; }
		
		[Inject]
		public AgeGateModel _ageGateModel { get; set; }
		
		[Inject]
		public LobbyStateModel lobbyStateModel { get; set; }
		
		[Inject]
		public MainViewManager mainViewManager { get; set; }
		
		/// <summary>
		/// Set false after a reward-player click, so later clicks only play the animation.
		/// </summary>
		private bool _allowInteraction = true;

		public override void OnRegister()
		{ 
			base.OnRegister();
			view.callWhenInitialized(initViewListeners);
		}

		private void initViewListeners(params object[] args)
		{
			if(view.viewClick != null)
			{
				if(!string.IsNullOrEmpty(view.viewConfig.deeplink))
				{
					_allowInteraction = true;
					// A fully transparent Image gives the click element a graphic that UI raycasts
					// can hit without drawing anything.
					view.viewClick.element.addComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					view.viewClick.addListener("LobbyContentView_ClickEvent", onViewClick);
					view.viewClick.addListener("LobbyContentView_ContentPressed", onViewPressed);
					view.viewClick.addListener("LobbyContentView_ContentScrolled", onContentScrolled);
				}
			}
			// Runs whether or not listeners were attached, so autoStart works for banners without
			// a deeplink too.
			checkViewProperties();
		}

		private void checkViewProperties()
		{
			foreach (KeyValues prop in view.viewConfig.properties) {
				
				switch(prop.key)
				{
				case "NumDailyFreeSpinsRemaining": 
				{
					updatePlayerStatsWithNewFreeSpins(prop); 
					break;
				}
				case "autoStart":
				{
					checkAutoStartForView(prop);
					break;
				}
				}
			}
		}
		
		private void checkAutoStartForView(KeyValues property)
		{
			// Convert.ToBoolean accepts "true" or "false" in any letter case and throws on other
			// text.
			bool autoStart = property.values.Count > 0 ? Convert.ToBoolean(property.values[0]) : false;

			if(autoStart)
			{
				// The payload is null; onViewClick does not read it.
				lobbyStateModel.onLobbyReady(delegate(){onViewClick(null);});
			}
		}

		private void updatePlayerStatsWithNewFreeSpins(KeyValues property)
		{
			string val = property.values.Count > 0 ? property.values[0] : null;
			if(val != null)
			{
				// Convert.ToUInt32 throws on negative or non-numeric text.
				_playerStatsModel.numDailyFreeSpins = System.Convert.ToUInt32(val);
			}
		}
		
		private void onContentScrolled(IEvent payload)
		{
			if(!view.bannerContainButton(UIButtonStates.UP))
			{
				view._parent.hitAreaForClickAnimation.startAnimation("up");
			}
		}
		
		private void onViewPressed(IEvent payload)
		{
			if(!view.bannerContainButton(UIButtonStates.DOWN))
			{
				view._parent.hitAreaForClickAnimation.startAnimation("down");
			}
		}
		
		private void onViewClick(IEvent payload)
		{        
			if(!view.bannerContainButton(UIButtonStates.UP))
			{
				view._parent.hitAreaForClickAnimation.startAnimation("up");
			}

			// The animation above plays even when interaction is off.
			if(!_allowInteraction) { return;}

			List<AnalyticsData> analyticsData = new List<AnalyticsData>();   // define analytics data 
            analyticsData.Add(new AnalyticsData("LobbyContainer","clicked_content"));
            analyticsData.Add(new AnalyticsData(view.containerId, "container_number"));
            analyticsData.Add(new AnalyticsData(view.viewConfig.viewType, "container_content"));

			string containerContentId = string.Empty;
            // The last "id" entry wins, and the id stays empty if there is none.
            foreach(KeyValues keyvalues in view.viewConfig.properties)
			{
					if(keyvalues.key.Equals("id"))
					{
						containerContentId = keyvalues.values[0];
					}
			}

			// The dismiss is saved and flushed before the event, and it is dispatched before the
			// deeplink runs. LobbyContainerMediator handles it.
			if(view.viewConfig.onClickDismissSpecified && view.viewConfig.onClickDismiss)
			{
				_saveHelper.beginLobbyViewInteractionChange(containerContentId,(ulong)ServerTime.Instance.GetServerEpochTime(),"CLICK");
				_saveHelper.batchChange();
				_saveHelper.flush();
				dispatcher.Dispatch("LobbyEvents_DismissViewOnClick", new DataEvent("LobbyEvents_DismissViewOnClick", false, new Dictionary<string, object>{{ "viewToBeDismissed", view}}));
			}

			analyticsData.Add(new AnalyticsData(containerContentId,"promotion_id"));

            if (view.viewConfig.deeplink != null && view.viewConfig.deeplink != string.Empty)
            {
            	_deepLinkService.processLink("dalvatiaslots://slots.example/" + view.viewConfig.deeplink);
            	
            	if(view.viewConfig.deeplink.Contains("reward-player"))
				{
					_allowInteraction = false;
				}

				if(view.viewConfig.deeplink.Contains("direct-purchase") || view.viewConfig.deeplink.Contains("store"))
				{
					// The callback runs after analytics_lobby_container_clicked and then
					// analytics_purchase_complete. The first is dispatched at the end of this
					// method. The callback submits lobby_click once, then removes itself.
					ActionsQueueListenerSequence listener = new ActionsQueueListenerSequence();
					listener.add("analytics_lobby_container_clicked");
					listener.add("analytics_purchase_complete");
					
					actionsQueueManager.analyticsQueue.addListener(listener, delegate(ActionsQueueDataSequence seq)
					                                               {
						ActionQueueData eventData = seq.getDataFromAction("analytics_purchase_complete");
						Dictionary<string,object> purchaseCameFrom =  eventData.data as Dictionary<string,object>;                      
						
						// Purchase amount and product are added only for a successful purchase;
						// lobby_click is submitted either way.
						if (purchaseCameFrom.ContainsKey("purchase_successful") && Convert.ToBoolean(purchaseCameFrom["purchase_successful"]))
						{
							analyticsData.Add(new AnalyticsData(Convert.ToString(purchaseCameFrom["purchase_amount"]),"purchase_amount"));
							analyticsData.Add(new AnalyticsData(Convert.ToString(purchaseCameFrom["purchase_product"]), "purchase_product"));
						}
						
						analyticsService.submitEventWithAutoParameters("lobby_click", new List<string> { "coins", "diamonds", "level"}, analyticsData);
						
						actionsQueueManager.analyticsQueue.removeListener(listener);
					}, false);
				}
				else
				{
					// The query string is dropped before reporting, so "reward-player?x=1" is
					// reported as "reward-player".
					string dplink = view.viewConfig.deeplink.Split(new char[]{'?'})[0];
					analyticsData.Add(new AnalyticsData(dplink,"deeplink"));
					analyticsService.submitEventWithAutoParameters("lobby_click", new List<string> { "coins", "diamonds", "level"}, analyticsData);
				}
            }
            else
            {
                Dictionary<String,object> tempDictionary = new Dictionary<String,object>();
                analyticsData.Add(new AnalyticsData("NA", "deeplink"));
                tempDictionary.Add("analytics_data",analyticsData);
                analyticsService.submitEventWithAutoParameters("lobby_click", new List<string> { "coins", "diamonds", "level"}, analyticsData);
            }
            // Dispatched on every click that gets past the interaction check, including autoStart
            // clicks, which moves any purchase listener to its next step.
            actionsQueueManager.analyticsQueue.dispatchAction("analytics_lobby_container_clicked");
		}
	}
}
