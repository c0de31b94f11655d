/*
 * Android implementation of ILocalNotification that forwards scheduling and cancelling to a static
 * Java class. registerForLocalNotifications must run first, because it creates the class handle
 * the other two methods use. The delay is passed as a string of seconds, so minutesAfter 30
 * becomes "1800".
 */
namespace Slingshot.Game
{
	using System;
	using UnityEngine;
	using Slingshot.Core;
	using Slingshot.Display;
	using calvetra.cascade.proto.lobbyv2;

	public class LocalNotificationAndroid : ILocalNotification
	{
		AndroidJavaClass jc;

		public LocalNotificationAndroid()
		{
			  
		}

		public void registerForLocalNotifications()
		{
			jc = new AndroidJavaClass("calvetra.mslots.androidlocalnotification.LocalNotification");
		}

		// Triggers notification after delay
		public void scheduleNotification(IncentivisedPn notification)
		{
			
			// send notification
			jc.CallStatic("createNotification", notification.message, Convert.ToString(notification.minutesAfter * 60));
		}
		
		// Cancels all pending notifications
		public void cancelAllNotifications()
		{
			jc.CallStatic("cancelNotifications");
		}

	}
}
