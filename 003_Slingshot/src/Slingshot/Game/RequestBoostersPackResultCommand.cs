/*
 * Handles the server's answer to a booster pack unpack. Each wallet reward in the returned
 * RewardList is recorded per currency and credited to the player, except when the first-time free
 * pack is opened again. The first opening of that free pack also sets the "boosters_seeded"
 * first-time flag and saves it. The unpack manager is then told the unpack finished, and the reply
 * either plays the pack opening with the rewards or opens the store's inventory tab.
 */
using System;
using System.Collections.Generic;
using calvetra.velvet.store;
using ProtoBuf;
using Lanmefen.Logging;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Save;
using strange.extensions.dispatcher.eventdispatcher.api;

using LogGroup=Lanmefen.Logging.LogGroups;
using Logger=Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class RequestBoostersPackResultCommand : RestServiceCommand
	{
		public const string UNPACK = "RequestBoostersPackResultCommand";
		public const string COMPLETE = "RequestBoostersPackResultCommand_COMPLETE";

		[Inject] public PlayerStatsModel playerStatsModel { get; set; }
		[Inject] public BasePlayerModel playerModel { get; set; }
		[Inject] public SaveDeltaHelper saveHelper { get; set; }
		[Inject] public FirstTimeConfigModel firstTimeConfigModel { get; set; }
		[Inject] public GatchaPackUnpackManager gatchaPackUnpackManager { get; set; }		
		
		public RequestBoostersPackResultCommand() 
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

			if (rewardList == null) 
			{
				return;
			}
			
			// Read once before the loop, so setting the flag further down cannot change crediting
			// within this same reply.
			bool seenFTUEFlag = playerStatsModel.firstTimeFlagModel.hasSeenById("boosters_seeded");

			foreach (calvetra.velvet.store.Reward reward in rewardList.rewards)
			{
				string currency = reward.walletReward.currencyType;
				uint amount = (UInt32)reward.walletReward.amount;
				// Keyed by currency, so a second reward in the same currency replaces the earlier
				// amount in this summary, while both amounts are still credited below.
				result_rewards[currency] = (long)amount;

				//ftue free scenario - if the flag was already seen, don't credit boosters
				if (rewardList.itemId.Equals(playerStatsModel.ftueBoosterPackName) && seenFTUEFlag)
				{
					//not credit for free pack opening
				}
				else
				{
					playerModel.creditBoosters(currency, amount);
				}
			}
			
			//update the first time flag for the ftue free scenario
			if (rewardList.itemId.Equals(playerStatsModel.ftueBoosterPackName) && !seenFTUEFlag)
			{
				// Only the free pack's first opening reaches this point; the mapped flag id is set
				// in the model and then saved as a batch.
				uint flag = firstTimeConfigModel.getConfigMapping("boosters_seeded");
				playerStatsModel.firstTimeFlagModel.setSeenFlag(flag, true);
				
				//save the flag
				saveHelper.beginFirstTimeSeenChange(new uint[] {flag});
				saveHelper.batchChange();
			}

			//announce gatcha unpack completed
			gatchaPackUnpackManager.onGatchaUnpackComplete();

			bool playUnpack = true;
			Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;
			if (eventData.ContainsKey("playUnpack"))
			{
				playUnpack = (bool)eventData["playUnpack"];
			}
			// Example: rewards in two currencies, with "playUnpack" absent from the event data,
			// give true. A single currency, or the caller passing false, gives false and sends the
			// player to the inventory tab instead.
			playUnpack = playUnpack && (result_rewards.Count > 1)? true : false;

			//check if the results count is greater than 1, only then do we need to show the gatcha opening
			if (playUnpack) 
			{
				dispatcher.Dispatch("ShowBoosterPackOpeningCommand_show", new DataEvent("ShowBoosterPackOpeningCommand_show", false, new Dictionary<string, object> {
					{"packId", rewardList.itemId },
					{"result", result_rewards }
				}));
			}
			else
			{
				//otherwise show store
				dispatcher.Dispatch("StoreEvents_showStore", new Dictionary<string,object> {
					{"tab", StoreModel.storeCategories.inventory}
				});
			}
		}
	}
}
