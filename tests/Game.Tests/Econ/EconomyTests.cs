// On the started program: MSafe, gacha (booster) packs, collectibles, tournaments and promotions,
// through the commands and models the context binds and the game-server stand-in's answers.
#if HOST_START
using System;
using System.Collections.Generic;
using System.Linq;
using calvetra.cascade.award;
using calvetra.cascade.proto;
using Slingshot.Game;
using Slingshot.Save;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Econ
{
	[Collection(EconCollection.NAME)]
	public class EconomyTests
	{
		readonly EconProgram _program;

		public EconomyTests(EconProgram program)
		{
			_program = program;
		}

		/// <summary>Sends what the save service holds and waits for the server to take it.</summary>
		void Save()
		{
			int saves = _program.server.Requests("/rest/save");
			_program.Get<SaveService>().flushLocalChanges();
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/save") > saves && !_program.Get<SaveService>().isSaveInProgress, 20));
		}

		void Request(string key)
		{
			_program.dispatcher.Dispatch(key, new RestServiceCommandEvent(key, null));
		}

		[Fact]
		public void MSafe_reads_its_config_fills_with_bets_and_is_bought_open()
		{
			_program.player.safeCoins = 3000000;
			MSafeModel safe = _program.Get<MSafeModel>();
			Request("RestServiceCommandEvent_GetSafeConfig");
			Assert.True(_program.RunUntil(() => safe.coins == 3000000, 10));
			Assert.Equal(0.05, safe.fillRate);
			Assert.Equal("msafe_pack", safe.mtxPackID);

			MSafeService service = _program.Get<MSafeService>();
			double before = service.safeAmount;
			service.updateSafeAmount(200000);   // a spin's bet
			Assert.Equal(before + 10000, service.safeAmount);

			// Bought open: the receipt pays what the server's safe holds, and the safe starts again.
			MTXService mtx = _program.Get<MTXService>();
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem("com.example.slots.msafe", 4.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			NimbleBridge_MTX.PurchasesPaid = true;
			long coins = _program.player.coins;
			List<calvetra.velvet.store.RewardList> ended = new List<calvetra.velvet.store.RewardList>();
			mtx.onPurchaseStart(mtx.getMSafeProduct());
			mtx.purchaseEnded.AddOnce((ok, rewards) => ended.Add(rewards));
			Assert.True(mtx.isMSafePurchase);
			mtx.requestPurchaseItem(_program.Get<AuthService>().sessionToken, "msafe_pack");
			Assert.True(_program.RunUntil(() => _program.player.coins == coins + 3000000 && !mtx.pendingPurchasesReceiptsExists(), 20));
			_program.dispatcher.Dispatch(MTXService.PUCHASE_END_DIALOG_CLOSED);
			Assert.Equal(3000000UL, Assert.Single(ended).rewards[0].walletReward.amount);
			Assert.Equal(0, _program.player.safeCoins);
		}

		[Fact]
		public void A_gacha_pack_bought_with_diamonds_is_opened_and_its_boosters_credited()
		{
			MTXService mtx = _program.Get<MTXService>();
			StoreProductImpl pack = mtx.getProductCatalog().Find(p => p.id == "booster_pack1");
			GatchaPackPurchaseService gacha = _program.Get<GatchaPackPurchaseService>();
			BasePlayerModel wallet = _program.Get<BasePlayerModel>();

			// Too few diamonds: the server refuses (406) and nothing is bought.
			_program.player.diamonds = 10;
			wallet.diamonds = 10;
			int purchases = _program.server.Requests("/rest/boosters/purchase");
			gacha.makePurchase(pack);
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/boosters/purchase") > purchases, 10));
			_program.RunUntil(() => false, 1);
			Assert.Equal(10, _program.player.diamonds);
			Assert.Equal(10UL, wallet.diamonds);
			Assert.Empty(_program.player.unclaimedPacks);

			_program.player.diamonds = 100;
			wallet.diamonds = 100;
			Dictionary<string, long> opened = null;
			_program.dispatcher.AddListener("ShowBoosterPackOpeningCommand_show", (IEvent e) =>
				opened = (Dictionary<string, long>)EconProgram.Data(e)["result"]);
			uint before = wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x");
			gacha.makePurchase(pack);
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/boosters/unpack") > 0 && _program.player.unclaimedPacks.Count == 0
				&& wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x") > before, 10));

			Assert.Equal(80, _program.player.diamonds);
			Assert.Equal(80UL, wallet.diamonds);
			Assert.Equal(_program.player.boosters.Values.Sum(), wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x"));
			Assert.True(_program.player.boosters.Values.Sum() >= 2);   // the pack's guaranteed part
			if (opened != null)
				Assert.Equal(_program.player.boosters.Keys.OrderBy(k => k), opened.Keys.OrderBy(k => k));
		}

		[Fact]
		public void The_first_time_booster_pack_is_opened_once()
		{
			BasePlayerModel wallet = _program.Get<BasePlayerModel>();
			_program.Get<PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(_program.Get<FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), false);
			_program.player.ftuePackOpened = false;   // a new player: the store has not seeded yet
			long owned;
			_program.player.boosters.TryGetValue("coins2x", out owned);
			uint shown = wallet.getBoosterCount("coins2x");
			int unpacks = _program.server.Requests("/rest/boosters/unpack");
			for (int i = 1; i <= 2; i++)   // the seed's fixed invoice, sent again: the server gave that pack once
			{
				_program.dispatcher.Dispatch("RequestBoostersPackResultCommand", new RestServiceCommandEvent("RequestBoostersPackResultCommand",
					new Dictionary<string, object> { { "itemId", "booster_ftue" }, { "invoiceId", "1234" } }));
				Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/boosters/unpack") >= unpacks + i, 10));
				_program.RunUntil(() => false, 1);
			}
			Assert.Equal(owned + 1, _program.player.boosters["coins2x"]);
			Assert.Equal(shown + 1, wallet.getBoosterCount("coins2x"));
		}

		[Fact]
		public void A_chance_pack_holds_one_card_per_card_type_and_its_change_moves_the_wallet()
		{
			CollectiblesConfigModel config = _program.Get<CollectiblesConfigModel>();
			for (int i = 0; i < 20; i++)
			{
				List<CollectiblesCardConfig> cards = config.getRandomPack("slot1", 1);
				Assert.Contains(cards.Count, new[] { 2, 3 });
				Assert.Equal(CollectiblesCardType.BRONZE, cards[0].cardType);
				Assert.Contains(cards.Last().cardType, new[] { CollectiblesCardType.SILVER, CollectiblesCardType.GOLD });
			}

			// Two packs won on slot1 reach the server; opening one takes it away and pays into the wallet.
			_program.dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", CollectiblesEvents.generateSpunCollectibleData("slot1", 2));
			Save();
			Func<uint> packs = () => _program.player.collectibles.slotStatus.Single(st => st.slotId == "slot1").unopenedPacks;
			uint won = packs();
			Assert.True(won >= 2);
			long coins = _program.player.coins;
			_program.dispatcher.Dispatch("CollectiblesEvents_SendCollectibleChange", new Dictionary<string, object> {
				{ "chancePackDeltas", new List<Award> { new Award { name = "slot1", value = "-1" } } },
				{ "walletDeltas", new List<Award> { new Award { name = "coins", value = "100000" } } } });
			Save();
			Assert.Equal(coins + 100000, _program.player.coins);
			Assert.Equal(won - 1, packs());
		}

		[Fact]
		public void Tournaments_list_their_standings_and_a_won_prize_is_claimed_once()
		{
			TournamentsModel tournaments = _program.Get<TournamentsModel>();
			Request("RestServiceCommandEvent_Tournaments_all");
			Assert.True(_program.RunUntil(() => tournaments.getActiveTournamentEntryModelBySlotId("slot1") != null, 10));
			TournamentEntryModel running = tournaments.getActiveTournamentEntryModelBySlotId("slot1");
			Assert.Contains("slot1", running.participatingSlotIds);

			// The player won 6,000,000 coins on slot1 in a tournament that is over: second behind bot1.
			_program.player.wins.Add(new KeyValuePair<DateTime, KeyValuePair<string, long>>(DateTime.UtcNow.AddHours(-2), new KeyValuePair<string, long>("slot1", 6000000)));
			PlayerTournamentHistoryModel history = _program.Get<PlayerTournamentHistoryModel>();
			Request("RestServiceCommandEvent_Tournaments_History_via_playerStats");
			Assert.True(_program.RunUntil(() => history.finishedTournaments.Any(t => !t.isClaimed), 10));
			FinishedTournamentModel won = history.finishedTournaments.First(t => !t.isClaimed);
			Assert.Equal(2u, won.playerEntry.rank);
			Assert.Equal("coins", won.awardName);
			Assert.Equal(10000000UL, won.awardAmount);

			BasePlayerModel wallet = _program.Get<BasePlayerModel>();
			double shown = wallet.coins;
			long coins = _program.player.coins;
			_program.dispatcher.Dispatch("TournamentsContextEvent_ClaimTournamentAward", new TournamentsContextEvent("TournamentsContextEvent_ClaimTournamentAward", won));
			Save();
			Assert.True(won.isClaimed);
			Assert.Equal(shown + 10000000, wallet.coins);
			Assert.Equal(coins + 10000000, _program.player.coins);

			_program.Get<SaveDeltaHelper>().beginClaimTournamentAward(won);   // claimed again: paid only once
			_program.Get<SaveDeltaHelper>().batchChange();
			Save();
			Assert.Equal(coins + 10000000, _program.player.coins);
		}

		[Fact]
		public void A_pending_save_the_server_refuses_as_a_conflict_is_dropped_and_the_start_goes_on_to_the_lobby()
		{
			// A batch left on the device by a save that never came back, while the account saved on elsewhere.
			_program.Stop();
			SaveDeltaBatch stale = new SaveDeltaBatch { saveVersion = (int)_program.player.saveRevision + 2, tntId = "900" };
			stale.addChange(new calvetra.cascade.save.change.Change());
			string pending = System.IO.Path.Combine(_program.data, "cache", "app-data", "serverSaveDeltaBatch900");
			SaveDeltaBatch.writeToFile(stale, pending);
			int saves = _program.server.Requests("/rest/save");
			_program.Start();
			Assert.NotNull(EconProgram.Find("txt_Currency_Primary"));   // the start waited for that save, then went on
			Assert.False(System.IO.File.Exists(pending));
			Assert.InRange(_program.server.Requests("/rest/save") - saves, 1, 2);   // refused once (409), not sent again and again
		}

		[Fact]
		public void A_prize_not_claimed_before_a_restart_is_offered_at_the_next_start_and_kept_in_the_history()
		{
			// The player won on slot1 in a tournament that ended while the game was closed: fourth, 2,000,000 coins.
			_program.player.wins.Add(new KeyValuePair<DateTime, KeyValuePair<string, long>>(DateTime.UtcNow.AddHours(-3), new KeyValuePair<string, long>("slot1", 400)));
			_program.Stop();
			_program.Start();
			double shown = _program.Get<BasePlayerModel>().coins;
			long coins = _program.player.coins;
			Assert.Equal("Pass", Machine.MachineTests.Tap("slot1/_Buttons_BtnSlotGame"));   // a slot offers the unclaimed prizes; the offer claims
			Assert.True(_program.RunUntil(() => Machine.MachineTests.Shown("panelTournamentsAward") && _program.player.coins == coins + 2000000, 60));
			Assert.Equal(shown + 2000000, _program.Get<BasePlayerModel>().coins);

			_program.Stop();
			_program.Start();
			PlayerTournamentHistoryModel history = _program.Get<PlayerTournamentHistoryModel>();
			Assert.True(_program.RunUntil(() => history.finishedTournaments.Any(t => t.isClaimed && t.awardAmount == 2000000), 10));
		}

		[Fact]
		public void Promotions_double_the_xp_on_their_slot_while_they_run()
		{
			PromotionsModel promotions = _program.Get<PromotionsModel>();   // read after the first sign-in

			Assert.True(promotions.isInitialized);
			Assert.Equal(2f, promotions.getXPSlotsPromotions("slot1").XpMultiplier);
			Assert.Null(promotions.getXPSlotsPromotions("slot2"));
			Assert.Equal("slot1", Assert.Single(promotions.LimitedSuites).SlotId);
		}

		[Fact]
		public void After_the_safe_tutorial_the_HUD_safe_button_opens_the_safe_again()
		{
			// At the safe's unlock level with its tutorial not seen: the next start shows the tutorial.
			uint level = _program.player.level;
			_program.player.level = _program.Get<MSafeModel>().unlockAtLevel;
			_program.player.seenFlags.Remove(_program.Get<FirstTimeConfigModel>().getConfigMapping("msafe_ftue"));
			_program.Stop();
			_program.Start();
			Assert.True(_program.RunUntil(() => EconProgram.Find("SafeButton").parent.name == "MSafe_FTUE_1", 30));   // step one, over the icon
			Assert.Equal("Pass", Machine.MachineTests.Tap("MSafe_FTUE_1/SafeButton"));
			Assert.True(_program.RunUntil(() => Machine.MachineTests.Shown("MSafe_FTUE_2") && Machine.MachineTests.Shown("MSafeView"), 10));
			_program.RunUntil(() => false, 3);   // the safe's intro, which a close tapped during it does not end
			Assert.Equal("Pass", Machine.MachineTests.Tap("MSafe_FTUE_2/NextButton/btnFTUE"));
			Assert.True(_program.RunUntil(() => !Machine.MachineTests.Shown("MSafe_FTUE_2"), 10));
			Assert.Equal("Pass", Machine.MachineTests.Tap("MSafeView/btnClose"));
			Assert.True(_program.RunUntil(() => !Machine.MachineTests.Shown("MSafeView"), 10));

			Assert.Equal("Pass", Machine.MachineTests.Tap("global_HUD/SafeButton"));
			Assert.True(_program.RunUntil(() => Machine.MachineTests.Shown("MSafeView"), 10));
			Assert.Equal("Pass", Machine.MachineTests.Tap("MSafeView/btnClose"));
			_program.player.level = level;
			_program.Get<PlayerStatsModel>().xp.level = level;
		}
	}
}
#endif
