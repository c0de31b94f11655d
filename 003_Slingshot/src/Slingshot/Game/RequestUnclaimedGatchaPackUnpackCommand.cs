/*
 * Handles the reply to unpacking a gatcha pack that was bought but not yet claimed. Every wallet
 * reward is credited to the player and collected per currency. The unpack manager is then told the
 * unclaimed unpack finished, and the pack opening is shown with the collected rewards whatever
 * their count.
 */
using System;
using System.Collections.Generic;
using calvetra.velvet.store;
using ProtoBuf;
using Lanmefen.Logging;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

using LogGroup=Lanmefen.Logging.LogGroups;
using Logger=Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class RequestUnclaimedGatchaPackUnpackCommand : RestServiceCommand
	{
		public const string REQUEST_UNCLAIMED_GATCHA_UNPACK = "UnclaimedGatchaPackUnpackCommand"; //matches with the event name in the gatchapackunpackmanager
		public const string UNCLAIMED_GATCHA_UNPACK_COMPLETE = "UnclaimedGatchaPackUnpackCommand_COMPLETE";

		[Inject] public BasePlayerModel _playerModel { get; set; }
		[Inject] public GatchaPackUnpackManager _gatchaPackUnpackManager { get; set; }		
		
		public RequestUnclaimedGatchaPackUnpackCommand () 
		{
		}		

		protected override void populate() 
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();
		}

		protected override void onSuccessHandler(IEvent result) 
		{
			base.onSuccessHandler(result);
			RequestData rd = result.data as RequestData;

			RewardList rewardList = rd.parsedResponse as RewardList;

			Dictionary<String, long> result_rewards = new Dictionary<string, long>();

			// A reply that is not a RewardList ends here, so the manager is not told and no
			// opening is shown.
			if (rewardList == null) 
			{
				return;
			}

			// Unlike RequestBoostersPackResultCommand, there is no first-time free pack check
			// here. A second reward in the same currency is still credited, but it replaces the
			// earlier amount in the summary.
			foreach (calvetra.velvet.store.Reward reward in rewardList.rewards) 
			{
				string currency = reward.walletReward.currencyType;
				uint amount = (UInt32)reward.walletReward.amount;
				_playerModel.creditBoosters(currency, amount);
				result_rewards[currency] = (long)amount;
			}
			
			//announce gatcha unpack completed
			_gatchaPackUnpackManager.onUnclaimedGatchaUnpackComplete();
			
			
			//show the booster pack opening animation, using the unclaimed gatcha pack unpack data
			dispatcher.Dispatch("ShowBoosterPackOpeningCommand_show", new DataEvent("ShowBoosterPackOpeningCommand_show", false, new Dictionary<string, object> {
				{"packId", rewardList.itemId },
				{"result", result_rewards }
			}));
		}
	}
}
