/*
 * REST command that fills in the request's form body from the event's template, parameters and
 * delay, plus the device region, platform and current language. It leaves the body alone if the
 * request already has one.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.impl;
using Slingshot.Game;

namespace Slingshot.Game.PushNotification
{
	public class SendPushNotificationCommand : RestServiceCommand
	{
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }

		protected override void populate()
		{
			base.populate();
			if (!_requestData.ContainsKey("Payload_Form"))
			{
				_requestData["Payload_Form"] = GetFormFormat();
			}
		}

		private string GetFormFormat()
		{
			string form = string.Empty;
			
			// The event data must hold string "template" and "parameters" values and a uint
			// "delay", or the casts fail. For example, template "t", empty parameters and delay 60
			// on Android give
			// "template=t&parameters=&delay=60&deviceRegion=…&platform=ANDROID&language=…".
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			
			form = form +		"template=" + (string)data["template"] + "&";
			form = form +		"parameters=" + (string)data["parameters"] + "&";
			form = form +		"delay=" + (uint)data["delay"] + "&";
			form = form +		"deviceRegion=" + _buildConfigModel.devicePlatformRegion + "&";
			form = form +		"platform=" + ((BuildGlobalProperties.isIOS) ? "APPLE" : "ANDROID")+ "&";
			form = form +		"language=" + TextLocalizer.current.getCurrentLanguage();
			
			return form;
		}
	}
}
