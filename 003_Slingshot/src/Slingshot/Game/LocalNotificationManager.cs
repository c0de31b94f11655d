/*
 * Turns an incentivised push-note into a device notification. The message is localized when its
 * flags say so, and a reward summary replaces the "$reward$" marker. The result then goes to the
 * injected platform ILocalNotification. init must be called before scheduling or cancelling, since
 * it registers the platform side, and it also sets the cached config to be reloaded from disk when
 * the lapsed-player flow completes.
 */
namespace Slingshot.Game
{
	using System;
	using UnityEngine;
	using strange.extensions.context.api;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using Slingshot.Core;
	using Slingshot.Display;
	using calvetra.cascade.proto.lobbyv2;


	public class LocalNotificationManager
	{
		private const char MESSAGE_REWARD_DELIMITER = '$';
		private const string COINS = "coins";
		private const string DIAMONDS = "diamonds";
		private const string BOOSTER = "booster";

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public ILocalNotification localNotification { get; set; }

		[Inject]
		public LocalNotificationModel localNotificationModel { get; set; }

		[Inject]
		public ITextLocalizer _localizer{ get; set;}

 
		/// <summary>
		/// The notification currently being prepared; parseRewardsIntoMessageString reads and
		/// rewrites it.
		/// </summary>
		private IncentivisedPn notification;
		
		public LocalNotificationManager()
		{
		
		}

		public void init()
		{
			localNotification.registerForLocalNotifications();

			dispatcher.AddListener("lapsedPlayerFlowComplete", onLapsedPlayerFlowComplete);
		}

		// Registers push notifications and sets the notification message based on configs
		public void scheduleNotification(IncentivisedPn incentivisedPN)
		{
			// The passed object itself is changed, so afterwards its message holds the localized,
			// reward-filled text.
			notification = incentivisedPN;

			// The message is used as a localization key only when both Specified flags and
			// messageLocalized are true.
			if (notification.messageLocalizedSpecified &&
				notification.messageLocalized &&
				notification.messageSpecified)
			{
				notification.message = _localizer.getText(notification.message);
			}
			parseRewardsIntoMessageString();

			localNotification.scheduleNotification(notification);
		}

		// Cancels all local notifications from the notification manager
		public void cancelAllNotifications()
		{
			localNotification.cancelAllNotifications();
		}

		private void parseRewardsIntoMessageString()
		{
			// Without a '$' anywhere, the reward list is never built; with one, only the exact
			// "$reward$" marker is replaced.
			if (!notification.message.Contains(MESSAGE_REWARD_DELIMITER.ToString()))
				return;
			
			string rewardString = string.Empty;
			foreach (IncentivisedPn.Reward reward in notification.rewards)
			{
				// Coins are stored in hundredths, so a value of 2500 shows as "25 coins, ".
				// Diamonds and boosters show their value unchanged, and keys that match none of
				// the three add nothing.
				double rewardAmount = 0;
				if (reward.key.Contains(COINS))
				{
					rewardAmount += reward.value / 100d;
					rewardString += rewardAmount.ToString() + " coins, ";
				}
				else if (reward.key.Contains(DIAMONDS))
				{
					rewardAmount += reward.value;
					rewardString += rewardAmount.ToString() + " diamonds, ";
				}
				else if (reward.key.Contains(BOOSTER))
				{
					rewardAmount += reward.value;
					rewardString += rewardAmount.ToString() + " coin boosters.";
				}
			}
			notification.message = notification.message.Replace("$reward$",rewardString);
		}

		private void onLapsedPlayerFlowComplete(IEvent evt)
		{
			localNotificationModel._cachedIncentivisedPNConfig = new IncentivisedPNConfig();
			// loadProtoFile never returns null, so the cache ends up as either the saved config or
			// an empty one.
			localNotificationModel._cachedIncentivisedPNConfig = localNotificationModel.loadProtoFile();
		}
	}
}
