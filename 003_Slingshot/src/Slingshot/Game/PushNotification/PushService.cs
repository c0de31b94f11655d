/*
 * Registers the device for push notifications through the UAirship plugin, tags it, and asks the
 * server to send templated pushes. register must run first. It skips emulators, Kindle Fire
 * devices and Android builds whose sender id is "0"; otherwise it enables push, adds tags,
 * attaches a UAListener to the app tracker and sets the alias. pushMessage does nothing until
 * registration has succeeded. On Android at construction, and after registration on every game
 * resume, an incoming push logs an app-start analytics event.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Logging;
using Slingshot.Core;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Rest;
using Lanmefen;

namespace Slingshot.Game.PushNotification
{
	public class PushService
	{
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }
		
		[Inject]
		public OptionsModel _optionsModel { get; set;}
		
		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		
		[Inject]
		public DevicePlatformService _devicePlatformService { get; set;}
		
		[Inject]
		public LoginModel _loginModel { get; set;}
		
		[Inject]
		public IGame _game { get; set;}
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		private bool _isRegistered = false;
		
		public PushService(AnalyticsService analyticsService)
		{
			// The analytics service is assigned here because the constructor uses it before
			// injection fills the properties.
			_analyticsService = analyticsService;
			if (BuildGlobalProperties.isAndroid)
			{
				logAnalyticEvent();
			}
		}

		public void register(string tntID)
		{
			// The resume listener is added on every call and before the platform checks, so it is
			// added even when push is skipped.
			dispatcher.AddListener("GameEvents_RESUMED", onGameResumed);
			
			if (BuildGlobalProperties.isRunningOnEmulator ||
			    _devicePlatformService.isKindleFire() ||
			    (BuildGlobalProperties.isAndroid && _buildConfigModel.gcmSenderId == "0"))
			{
				_isRegistered = false;
			}
			else
			{
				// A later call on a device that is already registered only updates the alias with
				// the new id.
				if (_isRegistered)
				{
					updateAlias(tntID);
				}
				else
				{
					UAirship.EnablePush();
					_optionsModel.pushNotes = true;
					
					// If push still reports disabled, _isRegistered stays false and the next
					// register call tries to enable it again.
					if (UAirship.IsPushEnabled())
					{
						addTags();
						
						_game.AppTracker.AddComponent<UAListener>();
						UAirship.AddListener(_game.AppTracker);
						
						_isRegistered = true;
						updateAlias(tntID);
					}
				}
			}
		}
		
		private void updateAlias(string tntId)
		{
			UAirship.SetAlias(tntId);
		}
		
		private void addTags()
		{
			BetterList<string> tags = new BetterList<string>();
			
			tags.Add(TextLocalizer.current.getCurrentLanguage());
			tags.Add(_devicePlatformService.getDevicePlatform());
			// For client version "2.5.1", these give "VERSION_2_5_1" and "UPDATE_2".
			tags.Add("VERSION_" + _buildConfigModel.clientVersion.Replace(".", "_"));
			tags.Add("UPDATE_" + _buildConfigModel.clientVersion.Split('.')[0]);
			
			
			// SG-8709 - Tag push with login endpoints
			BetterList<ILoginEndpoint> platformEndpoints = _loginModel.getRegisteredEndpoints();

			// True if the user is anonymous
			bool anonymous = true;

			// Loop through each registered login endpoint on this platform
			foreach (ILoginEndpoint endpoint in platformEndpoints)
			{
				// If it is logged in, add it to the tags
				if (endpoint.isLoggedIn)
				{
					anonymous = false;
					tags.Add(endpoint.endpointType.name.ToUpper());
				}
			}

			if (anonymous)
			{
				// If we were not able to tag anything else, tag it as anonymous
				tags.Add("ANONYMOUS");
			}

			// A development build pointed at "prod" is tagged "INTERNAL_PROD" instead of "PROD";
			// any other environment is uppercased, so "qa" becomes "QA".
			if(BuildGlobalProperties.isDevelopment && _buildConfigModel.environment == "prod")
			{
				tags.Add("INTERNAL_PROD");
			}
			else
			{
				tags.Add(_buildConfigModel.environment.ToUpper());
			}
			
			foreach(string tag in tags)
			{
				UAirship.AddTag(tag);
			}
		}
		
		public void pushMessage(string templateName, uint delay)
		{
			if (!_isRegistered) return;
			
			
			Dictionary<string, object> dataObject = new Dictionary<string, object>();
			dataObject["template"] = templateName;
			// The keys must match what SendPushNotificationCommand reads, and delay must stay a
			// uint because that command unboxes it as one.
			dataObject["parameters"] = string.Empty;
			dataObject["delay"] = delay;
			
			dispatcher.Dispatch("Send_PushNotification", new RestServiceCommandEvent ("Send_PushNotification", dataObject, onPushToServerSuccessREST, onPushToServerFailedREST));
		}
		
		private void onPushToServerSuccessREST (IEvent evt)
		{
		}
		
		private void onPushToServerFailedREST (IEvent evt)
		{
			Logger.LogError(LogGroups.PushService, "sendPushNotification failure. response: " + evt.ToString());
		}
		
		private void onGameResumed()
		{
			logAnalyticEvent();
		}
		
		private void logAnalyticEvent()
		{
			// trigger analytics
			string push = UAirship.GetIncomingPush(true);
			// Only a non-empty incoming push payload counts as an app start from a push.
			if (!System.String.IsNullOrEmpty(push))
			{
				_analyticsService.submitEventWithAutoParameters("appstart_frompush", new List<string> {"level"}, null);
			}
		}
	}
}
