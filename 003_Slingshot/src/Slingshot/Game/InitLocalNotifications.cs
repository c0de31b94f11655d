/*
 * Keeps the device's pending local notifications in step with the incentivised push-note config
 * and the player's push-notes option. Execute subscribes to two events, then initialises the
 * notification manager. When a config arrives through IPN_CONFIG_SUCCESS, it is copied into the
 * model with fresh timestamps and saved. Then all pending notifications are cancelled, and the
 * copies are scheduled again if the option is on. Switching the option on dispatches a REST
 * request for the config, and switching it off only cancels what is pending.
 */
namespace Slingshot.Game
{
	using System;
	using Slingshot.Core;
	using Slingshot.Rest;
	using calvetra.cascade.proto.lobbyv2;
	using strange.extensions.command.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;

	// This command is responsible for init/activating the local notification services that are
	// supported (if any) for the current platform.
	public class InitLocalNotifications : EventCommand
	{
		[Inject]
		public OptionsModel optionsModel { get; set; }

		/// <summary>
		/// _newIncentivisedPNConfig on this model carries the copied config from populate to the
		/// flush and on to the scheduling loop.
		/// </summary>
		private LocalNotificationModel _localNotificationModel;
		private LocalNotificationManager _localNotificationManager;

		public InitLocalNotifications(LocalNotificationModel localNotificationModel, LocalNotificationManager localNotificationManager)
		{
			_localNotificationModel = localNotificationModel;
			_localNotificationManager = localNotificationManager;
		}

		public override void Execute()
		{
			dispatcher.AddListener(NotificationEvents.IPN_CONFIG_SUCCESS, rescheduleNotifications);
			dispatcher.AddListener("OptionsEvents_setPushNotesOption", onPNSettingChanged);

			_localNotificationManager.init();
		}

		private void rescheduleNotifications(IEvent evt)
		{
			IncentivisedPNConfig newConfig = evt.data as IncentivisedPNConfig;
			populateNewIncentivizedPNDataFromConfig(newConfig);
			flushNewIncentivizedPNConfigToDisk();
			// Cancelling before registering leaves only the newest config's notifications pending.
			// The save above happens even when the option is off.
			cancelAllExistingNotifications();

			if( optionsModel.pushNotes )
				registerNewNotifications(newConfig);
		}

		private void populateNewIncentivizedPNDataFromConfig(IncentivisedPNConfig newConfig)
		{
			// The config is replaced even for a null input, so an empty config is what gets saved
			// and nothing is scheduled.
			_localNotificationModel._newIncentivisedPNConfig = new IncentivisedPNConfig();
			if (newConfig == null || newConfig.incentivisedPns == null) return;

			// This is done manually here since the auto-generated ProtoBuffer API (such as Clone()) isn't available on some platforms
			foreach (var dataFromRest in newConfig.incentivisedPns)
			{
				IncentivisedPn newPN = new IncentivisedPn();
				newPN.message = dataFromRest.message;
				newPN.messageLocalized = dataFromRest.messageLocalized;
				newPN.messageLocalizedSpecified = dataFromRest.messageLocalizedSpecified;
				newPN.messageSpecified = dataFromRest.messageSpecified;
				newPN.minutesAfter = dataFromRest.minutesAfter;
				newPN.rewards.Clear();
				foreach (var reward in dataFromRest.rewards)
				{
					newPN.rewards.Add(reward);
					
				}
				// Scheduling time is the current server time, and surfacing time is that plus
				// minutesAfter; with minutesAfter 120 the notification surfaces two hours after
				// the copy was made. Both Specified flags are set so the times count as present.
				newPN.timeOfSchedulingSpecified = true;
				newPN.timeOfSurfacingSpecified = true;
				newPN.timeOfScheduling = (ulong)Singleton<ServerTime>.Instance.GetServerEpochTime();
				DateTime timeNow = Singleton<ServerTime>.Instance.UnixTimeStampToDateTime((long)newPN.timeOfScheduling);
				DateTime timeOfResurfacing = timeNow.AddMinutes(newPN.minutesAfter);
				newPN.timeOfSurfacing = (ulong)Singleton<ServerTime>.Instance.GetEpochTimeInMilliSecsFromDateTime(timeOfResurfacing);
				_localNotificationModel._newIncentivisedPNConfig.incentivisedPns.Add(newPN);
			}				
		}

		private void flushNewIncentivizedPNConfigToDisk()
		{
			_localNotificationModel.flushData();
		}

		private void cancelAllExistingNotifications()
		{
			_localNotificationManager.cancelAllNotifications();
		}

		private void registerNewNotifications(IncentivisedPNConfig newConfig)
		{
			if (newConfig == null ||
				newConfig.incentivisedPns == null)
				return;

			// Iterates the model's copies rather than newConfig, so each notification carries the
			// timestamps set during populate.
			foreach (IncentivisedPn pushNote in _localNotificationModel._newIncentivisedPNConfig.incentivisedPns)
			{
				_localNotificationManager.scheduleNotification(pushNote);
			}
		}

		private void onPNSettingChanged(IEvent evt)
		{
			if( optionsModel.pushNotes )
				dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig", null, null, null, null));
			else
			{
				cancelAllExistingNotifications();
			}
		}

	}
}
