// On the started program: buying coins through the platform billing (paid only when the test says so),
// the receipt the game server checks and what it credits, a refused receipt, and a receipt kept over a restart.
#if HOST_START
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using calvetra.velvet.store;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Econ
{
	/// <summary>One start of the program for all the store and economy tests, run one at a time.</summary>
	[CollectionDefinition(NAME, DisableParallelization = true)]
	public class EconCollection : ICollectionFixture<EconProgram>
	{
		public const string NAME = "econ program";
	}

	[Collection(EconCollection.NAME)]
	public class StoreTests
	{
		const string COINS_SKU = "com.example.slots.coins1";
		readonly EconProgram _program;
		readonly MTXService _mtx;

		public StoreTests(EconProgram program)
		{
			_program = program;
			NimbleBridge_MTX.StoreItems.Clear();
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem(COINS_SKU, 1.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			NimbleBridge_MTX.PurchasesPaid = false;
			_mtx = program.Get<MTXService>();
		}

		/// <summary>What the store does when the player taps a product; the reward list is what the purchase ends with.</summary>
		List<RewardList> Buy(string itemId, List<StoreProductImpl> store = null)
		{
			List<RewardList> ended = new List<RewardList>();
			StoreProductImpl product = (store ?? _mtx.getProductCatalog()).Find(p => p.id == itemId);
			_mtx.onPurchaseStart(product);
			_mtx.purchaseEnded.AddOnce((success, rewards) => ended.Add(success ? rewards : null));
			_mtx.requestPurchaseItem(_program.Get<AuthService>().sessionToken, product.id, product.cost.priceCurrency);
			return ended;
		}

		/// <summary>The player closes the purchase's confirmation dialog.</summary>
		void CloseConfirmation()
		{
			_program.dispatcher.Dispatch(MTXService.PUCHASE_END_DIALOG_CLOSED);
		}

		[Fact]
		public void The_catalog_has_the_sale_and_the_mini_store_and_msafe_items()
		{
			StoreProductImpl onSale = _mtx.getProductCatalog().Find(p => p.id == "coins_pack1");
			Assert.Equal(COINS_SKU, onSale.platformProductId);
			Assert.True(onSale.onSale);
			Assert.Equal(150000, onSale.cost.rewardAmount);   // shown in whole coins, kept in hundredths
			Assert.Equal(2, _mtx.getMiniStoreProductCatalog().Count);
			Assert.Equal("msafe_pack", _mtx.getMSafeProduct().id);
			Assert.True(_mtx.isSaleOn((ulong)Slingshot.Rest.ServerTime.Instance.getTime()).CoinsSale);
		}

		[Fact]
		public void A_paid_purchase_is_verified_and_credited_once()
		{
			long coins = _program.player.coins;
			BasePlayerModel wallet = _program.Get<BasePlayerModel>();
			double shown = wallet.coins;
			int receipts = _program.server.Requests("/rest/receipt");
			NimbleBridge_MTX.PurchasesPaid = true;

			List<RewardList> ended = Buy("coins_pack1");
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/receipt") > receipts && !_mtx.pendingPurchasesReceiptsExists(), 20));
			CloseConfirmation();
			_program.RunUntil(() => wallet.coins > shown, 10);   // the coins fly to the HUD
			Assert.Equal(shown + 15000000, wallet.coins);

			RewardList rewards = Assert.Single(ended);
			Assert.Equal("coins_pack1", rewards.itemId);
			Assert.Equal("COINS", rewards.rewards[0].walletReward.currencyType);
			Assert.Equal(15000000UL, rewards.rewards[0].walletReward.amount);
			Assert.Equal(coins + 15000000, _program.player.coins);
			Assert.False(_mtx.hasPendingReceipts(false));
		}

		[Fact]
		public void An_unpaid_purchase_is_cancelled_and_credits_nothing()
		{
			long coins = _program.player.coins;
			int receipts = _program.server.Requests("/rest/receipt");
			bool cancelledShown = false;
			_program.dispatcher.AddListener("StoreEvents_showConfirmation", (IEvent e) =>
				cancelledShown |= (bool)EconProgram.Data(e)["cancelled"]);

			List<RewardList> ended = Buy("coins_pack1");
			Assert.True(_program.RunUntil(() => cancelledShown, 10));
			CloseConfirmation();

			Assert.Null(Assert.Single(ended));
			Assert.Equal(receipts, _program.server.Requests("/rest/receipt"));
			Assert.Equal(coins, _program.player.coins);
			Assert.False(_mtx.pendingPurchasesReceiptsExists());
		}

		[Fact]
		public void A_receipt_the_server_refuses_stays_pending_and_credits_nothing()
		{
			long coins = _program.player.coins;
			int receipts = _program.server.Requests("/rest/receipt");
			PendingReceiptsModel pending = _program.Get<PendingReceiptsModel>();
			pending.SaveReceiptToFile("forged1", "receipt={\"receipt\":\"e30=\",\"receiptSignature\":\"forged\"}&platform=ANDROID_GOOGLE&product_id=" + COINS_SKU + "&invoice_id=forged1&item_id=coins_pack1&orderId=GPA.forged");

			_mtx.processUnconsumedPurchase();   // as the lobby does with receipts left on disk
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/receipt") > receipts, 10));
			_program.RunUntil(() => false, 2);

			Assert.Equal(coins, _program.player.coins);
			Assert.True(pending.hasInvoiceId("forged1"));
			pending.DeleteReceiptFromFile("forged1");
			_mtx.onPurchaseCancelledFromInProgressDialog(null);   // the player gives up waiting
			CloseConfirmation();
		}

		[Fact]
		public void A_receipt_the_server_never_got_is_sent_again_after_a_restart()
		{
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem("com.example.slots.coins2", 9.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			NimbleBridge_MTX.PurchasesPaid = true;
			long coins = _program.player.coins;
			_program.server.Stop();   // the store takes the money but the game server cannot be reached

			Buy("coins_pack2");
			Assert.True(_program.RunUntil(() => _mtx.pendingPurchasesReceiptsExists(), 10));
			_program.RunUntil(() => false, 2);
			Assert.True(_mtx.pendingPurchasesReceiptsExists());
			Assert.Equal(coins, _program.player.coins);

			_program.Stop();
			_program.server.Start();
			_program.Start();
			MTXService mtx = _program.Get<MTXService>();
			// The lobby sends what is left on disk once the player is past the age gate.
			if (!_program.RunUntil(() => !mtx.pendingPurchasesReceiptsExists(), 5))
				_program.dispatcher.Dispatch("AgeGateEvents_AgeGatePass");
			Assert.True(_program.RunUntil(() => !mtx.pendingPurchasesReceiptsExists(), 20));
			Assert.Equal(coins + 60000000, _program.player.coins);
		}

		[Fact]
		public void A_product_tapped_in_the_store_opened_from_the_HUD_ends_cancelled_when_unpaid()
		{
			long coins = _program.player.coins;
			bool cancelledShown = false;
			_program.dispatcher.AddListener("StoreEvents_showConfirmation", (IEvent e) =>
				cancelledShown |= (bool)EconProgram.Data(e)["cancelled"]);
			// Seeded: the first-time booster pack would otherwise open over the store.
			_program.Get<PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(_program.Get<FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), true);
			Tap(EconProgram.Find("btn_add"));
			// The sale row of coins_pack1: 150,000 coins.
			Transform row = null;
			Assert.True(_program.RunUntil(() => (row = Resources.FindObjectsOfTypeAll<Text>().Where(t => t.text == "150,000" && t.gameObject.activeInHierarchy)
				.Select(t => t.transform.parent).FirstOrDefault()) != null, 10));

			Tap(row.Find("btnGet"));
			Assert.True(_program.RunUntil(() => cancelledShown, 10));
			CloseConfirmation();
			Assert.Equal(coins, _program.player.coins);
		}

		[Fact]
		public void The_store_inventory_lists_the_boosters_held_even_two_of_one_multiplier()
		{
			BasePlayerModel wallet = _program.Get<BasePlayerModel>();
			foreach (string id in new[] { "coins2x", "xp2x" })
			{
				_program.player.boosters[id] = _program.player.boosters.GetValueOrDefault(id) + 1;
				wallet.creditBoosters(id, 1);
			}
			_program.Get<PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(_program.Get<FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), true);
			Tap(EconProgram.Find("btn_add"));
			Assert.True(_program.RunUntil(() => EconProgram.Find("StoreView")?.Find("btnInventory")?.gameObject.activeInHierarchy == true, 10));
			Tap(EconProgram.Find("StoreView").Find("btnInventory"));
			Func<string, bool> row = label => Resources.FindObjectsOfTypeAll<Text>().Any(t => t.text == label && t.gameObject.activeInHierarchy);
			Assert.True(_program.RunUntil(() => row("2X COINS") && row("2X XP"), 10));
			Tap(EconProgram.Find("StoreView").Find("btnClose"));
			Assert.True(_program.RunUntil(() => EconProgram.Find("StoreView")?.gameObject.activeInHierarchy != true, 10));
		}

		[Fact]
		public void A_store_link_the_app_was_opened_with_opens_the_store_on_its_tab_once_the_store_is_set_up()
		{
			_program.Stop();
			EngineHost.LaunchUri = "dalvatiaslots://slots.example/store?tab=3";
			_program.Start();
			StoreModel store = _program.Get<StoreModel>();
			Assert.True(_program.RunUntil(() => store.storeOpen, 30));
			// The inventory tab, or the boosters tab when the inventory is empty.
			Assert.True(store.isInventoryTabSelected || store.isBoosterTabSelected);
			Tap(Resources.FindObjectsOfTypeAll<Transform>().First(t => t.name == "StoreView" && t.gameObject.activeInHierarchy).Find("btnClose"));
			Assert.True(_program.RunUntil(() => !store.storeOpen, 10));
		}

		[Fact]
		public void A_store_asked_for_without_a_tab_opens_on_the_coins_tab()
		{
			StoreModel model = _program.Get<StoreModel>();
			model.selectedTab = StoreModel.storeCategories.diamonds;
			_program.Get<PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(_program.Get<FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), true);
			_program.dispatcher.Dispatch("StoreEvents_showStore", new Dictionary<string, object>());
			Assert.True(_program.RunUntil(() => model.storeOpen, 10));
			Assert.True(model.isCoinTabSelected);
			Tap(EconProgram.Find("StoreView").Find("btnClose"));
			Assert.True(_program.RunUntil(() => !model.storeOpen, 10));
		}

		[Fact]
		public void A_direct_purchase_link_shows_the_product_with_its_price_and_its_buy_ends_cancelled_when_unpaid()
		{
			_program.Stop();
			EngineHost.LaunchUri = "dalvatiaslots://slots.example/direct-purchase?productId=coins_pack1";
			_program.Start();
			long coins = _program.player.coins;
			bool cancelledShown = false;
			_program.dispatcher.AddListener("StoreEvents_showConfirmation", (IEvent e) =>
				cancelledShown |= (bool)EconProgram.Data(e)["cancelled"]);
			Transform buy = null;
			Assert.True(_program.RunUntil(() => (buy = EconProgram.Find("btnBuy_DP")) != null && buy.gameObject.activeInHierarchy, 30));
			Assert.Equal("USD 1.99", buy.parent.Find("labelPriceOnly").GetComponent<Text>().text);
			Assert.Equal("150,000", buy.parent.Find("anchor_DPLayout/DPLayout_01/itemsGetList_01/labelPrice").GetComponent<Text>().text);   // the sale's amount

			Tap(buy);
			Assert.True(_program.RunUntil(() => cancelledShown, 10));
			CloseConfirmation();
			Assert.True(_program.RunUntil(() => !buy.gameObject.activeInHierarchy, 10));   // the popup closes with the purchase
			Assert.Equal(coins, _program.player.coins);
		}

		[Fact]
		public void A_store_link_at_start_opens_the_store_on_its_tab_with_its_products_and_prices()
		{
			_program.Stop();
			EngineHost.LaunchUri = "dalvatiaslots://slots.example/store?tab=1";
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem("com.example.slots.diamonds1", 1.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			_program.Start();
			StoreModel model = _program.Get<StoreModel>();
			Assert.True(_program.RunUntil(() => model.storeOpen, 30));
			Transform store = EconProgram.Find("StoreView");
			// The diamonds tab, on diamonds_pack1's row: 50 diamonds for USD 1.99.
			Assert.True(model.isDiamondTabSelected);
			Assert.Equal(2, store.gameObject.GetComponentsInChildren<Text>().Select(t => t.text).Intersect(new[] { "50", "USD 1.99" }).Count());
			Tap(store.Find("btnClose"));
			Assert.True(_program.RunUntil(() => !model.storeOpen, 10));
		}

		[Fact]
		public void A_paid_purchase_from_the_mini_store_is_verified_and_credited_once()
		{
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem("com.example.slots.mini1", 2.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			NimbleBridge_MTX.PurchasesPaid = true;
			long coins = _program.player.coins;
			int receipts = _program.server.Requests("/rest/receipt");

			List<RewardList> ended = Buy("mini_coins1", _mtx.getMiniStoreProductCatalog());
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/receipt") > receipts && !_mtx.pendingPurchasesReceiptsExists(), 20));
			CloseConfirmation();
			Assert.Equal("mini_coins1", Assert.Single(ended).itemId);
			Assert.Equal(coins + 15000000, _program.player.coins);
		}

		[Fact]
		public void A_second_booster_pack_bought_in_the_store_reaches_the_server_and_too_few_diamonds_open_the_diamonds_tab()
		{
			BasePlayerModel wallet = _program.Get<BasePlayerModel>();
			StoreModel model = _program.Get<StoreModel>();
			_program.player.diamonds = 30;
			wallet.diamonds = 30;
			_program.Get<PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(_program.Get<FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), true);
			int purchases = _program.server.Requests("/rest/boosters/purchase");
			long held = _program.player.boosters.Values.Sum(), shown = wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x");
			Transform add = null, packView = null;
			Assert.True(_program.RunUntil(() => (add = Tester.TesterStart.Shown("btn_add")) != null, 10));
			Tap(add);
			Assert.True(_program.RunUntil(() => model.storeOpen, 10));
			Action buyPack = () =>   // the power-ups tab's booster_pack1, 20 diamonds
			{
				Tap(Tester.TesterStart.Shown("StoreView").Find("btnPowerUps"));
				Transform pack = null;
				Assert.True(_program.RunUntil(() => model.isBoosterTabSelected && (pack = Tester.TesterStart.Shown("_Components_store_booster_pack1")) != null, 10));
				Tap(pack.parent.parent.Find("btnGet"));
			};

			buyPack();
			Assert.True(_program.RunUntil(() => _program.player.boosters.Values.Sum() > held
				&& _program.player.boosters.Values.Sum() - held == wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x") - shown, 10));
			Assert.Equal(10, _program.player.diamonds);
			// A pack of more than one kind of booster plays its opening, then the store shows the inventory (at once otherwise).
			Assert.True(_program.RunUntil(() => model.isInventoryTabSelected || (packView = Tester.TesterStart.Shown("BoosterPackOpeningView")) != null, 30));
			if (packView != null)
				Tap(packView);
			Assert.True(_program.RunUntil(() => model.isInventoryTabSelected && Tester.TesterStart.Shown("StoreView") != null, 30));

			buyPack();   // too few diamonds: the server refuses (sent again twice) and the store offers diamonds
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/boosters/purchase") > purchases + 1 && model.isDiamondTabSelected && _mtx.purchaseInProgressDialog == null && Tester.TesterStart.Shown("StoreView") != null, 10));
			Assert.Equal(10UL, wallet.diamonds);
			Tap(Tester.TesterStart.Shown("StoreView").Find("btnClose"));
			Assert.True(_program.RunUntil(() => !model.storeOpen, 10));
		}

		static void Tap(Transform button)
		{
			PointerEventData pointer = new PointerEventData(EventSystem.current);
			ExecuteEvents.Execute(button.gameObject, pointer, ExecuteEvents.pointerDownHandler);
			ExecuteEvents.Execute(button.gameObject, pointer, ExecuteEvents.pointerUpHandler);
			ExecuteEvents.Execute(button.gameObject, pointer, ExecuteEvents.pointerClickHandler);
		}
	}
}
#endif
