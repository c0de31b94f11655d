/*
 * Grants a lapsed player the rewards of the incentivised push notification with the latest
 * surfacing time that has already passed. Execute picks that notification and turns its fully
 * specified key/value rewards into a string dictionary. It passes them to the save helper as
 * awards with the reason "incentivised", then batches and flushes. It then dispatches the same
 * dictionary with "beginRewardPlayer" and waits for "rewardPlayerComplete". Every path, including
 * the early exits, ends by dispatching LAPSED_PLAYER_FLOW_COMPLETE.
 */
using System.Collections.Generic;
using calvetra.cascade.award;
using calvetra.cascade.proto.lobbyv2;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Save;

namespace Slingshot.Game
{
	class LapsedPlayerCommand : EventCommand
	{
		const string AWARD_REASON = "incentivised";

		[Inject]
		public LocalNotificationModel localNotificationsModel { get; set; }
		[Inject]
		public SaveDeltaHelper saveHelper { get; set; }

		IncentivisedPNConfig _cachedNotificationDataList;

		public LapsedPlayerCommand()
		{
		}

		public override void Execute()
		{
			_cachedNotificationDataList = localNotificationsModel._cachedIncentivisedPNConfig;
			IncentivisedPn pn = findPNToRewardPlayerFor();

			// If there is no reward, return before any processing
			if(pn == null || pn.rewards == null || pn.rewards.Count == 0)
			{
				onPlayerRewardComplete();
				return;
			}

			Dictionary<string, string> rewardList = new Dictionary<string, string>();
			foreach(IncentivisedPn.Reward r in pn.rewards)
			{
				if(r.keySpecified && r.valueSpecified)
				{
					// Rewards missing a key or a value are dropped; a key repeated in the list
					// makes Dictionary.Add throw.
					rewardList.Add(r.key, r.value.ToString());
				}
			}
			if(rewardList.Count == 0)
			{
				onPlayerRewardComplete();
				return;
			}

			sendRewardSaveChange(rewardList);

			// The listener is registered before the dispatch so that a handler that completes
			// synchronously is still heard.
			dispatcher.AddListener("rewardPlayerComplete", onPlayerRewardComplete);
			dispatcher.Dispatch("beginRewardPlayer", rewardList);
		}

		IncentivisedPn findPNToRewardPlayerFor()
		{
			ulong currentAuthTime = (ulong)ServerTime.Instance.GetServerEpochTime();
			ulong closestTimeOfSurfacing = 0;
			IncentivisedPn result = null;
			foreach(IncentivisedPn e in _cachedNotificationDataList.incentivisedPns)
			{
				// Skips notifications whose surfacing time is still in the future and keeps the
				// latest of the rest; because of >=, a later entry wins a tie. Example: times 100,
				// 200 and 500 at server time 300 yield the one at 200.
				if(e.timeOfSurfacing > currentAuthTime)
				{
					continue;
				}
				if(e.timeOfSurfacing >= closestTimeOfSurfacing)
				{
					closestTimeOfSurfacing = e.timeOfSurfacing;
					result = e;
				}
			}
			return result;
		}

		void sendRewardSaveChange(Dictionary<string, string> rewardList)
		{
			List<Award> saveChange = new List<Award>();
			Award reward = null;
			foreach(KeyValuePair<string, string> pair in rewardList)
			{
				reward = new Award();
				reward.name = pair.Key;
				reward.value = pair.Value;
				saveChange.Add(reward);
			}
			saveHelper.beginLobbyViewRewardChange(saveChange, AWARD_REASON);
			saveHelper.batchChange();
			saveHelper.flush();
		}

		void onPlayerRewardComplete()
		{
			dispatcher.RemoveListener("rewardPlayerComplete", onPlayerRewardComplete);
			dispatcher.Dispatch(LapsedPlayerEvents.LAPSED_PLAYER_FLOW_COMPLETE);
		}
	}
}
