/*
 * Requests gatcha pack unpacking through REST commands and shows a loading overlay while a request
 * is pending. Unclaimed packs are taken one at a time from the front of the player's list. Each
 * completion removes the front pack and requests the next while any remain, so the list drains in
 * order. unpackGatchPack requests the result for one specific pack. The completion methods are
 * called from outside and hide the overlay.
 */
namespace Slingshot.Game
{
	using System.Collections.Generic;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.context.api;
    using UnityEngine;
	using Slingshot.Display;

	public class GatchaPackUnpackManager
	{
		private PlayerStatsModel _playerStats;
		private MainViewManager _mainViewManager;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

		public GatchaPackUnpackManager (PlayerStatsModel playerStats, MainViewManager mainViewManager)
		{
			setPlayerStatsModel (playerStats);
			_mainViewManager = mainViewManager;
		}

		public void setPlayerStatsModel (PlayerStatsModel playerStatsModel)
		{
			_playerStats = playerStatsModel;
		}

		public void unpackUnclaimedGatchPack()
		{
			// With no unclaimed packs, nothing is dispatched and the overlay is not shown.
			if(_playerStats.hasUnclaimedBoosterPacks())
			{
				onGatchaUnpackStart();
				Dictionary <string, object> rest_data = new Dictionary<string, object> ();
				rest_data.Add ("itemId", _playerStats.unclaimedBoosterPacks[0].itemId);
				rest_data.Add ("invoiceId", _playerStats.unclaimedBoosterPacks[0].invoiceId);
				dispatcher.Dispatch ("UnclaimedGatchaPackUnpackCommand", new RestServiceCommandEvent ("UnclaimedGatchaPackUnpackCommand", rest_data));
			}
		}

		public void unpackGatchPack(string itemId, string invoiceId, bool isBoosterFromHybridPack = false)
		{

			onGatchaUnpackStart();
			Dictionary <string, object> rest_data = new Dictionary<string, object> ();
			rest_data.Add ("itemId", itemId);
			rest_data.Add ("invoiceId", invoiceId);
			// playUnpack is false for boosters that come from a hybrid pack and true otherwise.
			rest_data.Add ("playUnpack", !isBoosterFromHybridPack);
			dispatcher.Dispatch ("RequestBoostersPackResultCommand", new RestServiceCommandEvent ("RequestBoostersPackResultCommand", rest_data));
		}

		private void onGatchaUnpackStart()
		{
			LoadingOverlay.show(0.7f);
		}

		public void onUnclaimedGatchaUnpackComplete()
		{
			LoadingOverlay.hide();

			// The front pack has to be removed before the check, or the same pack would be
			// requested again.
			_playerStats.popUnclaimedBoosterPack();
			if(_playerStats.hasUnclaimedBoosterPacks())
			{
				unpackUnclaimedGatchPack();
			}
		}

		public void onGatchaUnpackComplete()
		{
            LoadingOverlay.hide();
		}
	}
}
