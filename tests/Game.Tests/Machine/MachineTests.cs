// Machine jobs on the started program (one start shared by the class): enter slot1 from the lobby and spin,
// tapping through the game's own automation tap handler.
#if HOST_START
using System.Linq;
using Game.Tests.Econ;
using Slingshot.Game;
using UafServer;
using UnityEngine;
using Xunit;

namespace Game.Tests.Machine
{
	public partial class MachineTests : IClassFixture<EconProgram>
	{
		readonly EconProgram _program;

		public MachineTests(EconProgram program)
		{
			_program = program;
		}

		internal static string Tap(string path)
		{
			AutomationTapRequest tap = new AutomationTapRequest { Name = path, ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "1", TimeBetweenRetriesInMilliseconds = "0", Type = AutomationRequestType.Tap };
			return new AutomationTapRequestHandler().HandleRequest(tap).ResponseMessage.TextResponseMessage;
		}

		internal static bool Shown(string name)
		{
			return Resources.FindObjectsOfTypeAll<Transform>().Any(t => t.name == name && t.gameObject.activeInHierarchy);
		}

		void EnterSlot1()
		{
			if (Shown("btn_spin"))
				return;
			Assert.Equal("Pass", Tap("slot1/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => Shown("btn_spin"), 60));
			_program.RunUntil(() => false, 3);   // the machine's intro
			if (_program.RunUntil(() => Shown("JackpotIntroPopupView"), 3))   // slot1's jackpot introduces itself
			{
				_program.RunUntil(() => false, 3);
				Assert.Equal("Pass", Tap("JackpotIntroPopupView/btnClose"));
				Assert.True(_program.RunUntil(() => !Shown("JackpotIntroPopupView"), 10));
			}
		}

		[Fact]
		public void SpinDebitsBetCreditsComputedWinAndSavesTheSpin_NoCoinsRefused()
		{
			EnterSlot1();
			BasePlayerModel player = _program.Get<BasePlayerModel>();
			MachineModeModel machine = _program.Get<MachineModeModel>();
			double before = player.coins;
			int saves = _program.server.Requests("/rest/save");
			// Each spin is gaffed (three s01): a random stop may win a bonus, whose screens take the spin button away.
			var gaff = new BetterList<uint>();
			gaff.Add(0); gaff.Add(3); gaff.Add(1);
			((DebugMachineModeEvaluator)machine.evaluator).injectResults(gaff);

			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.True(_program.RunUntil(() => Shown("btn_stop"), 5));
			Assert.True(_program.RunUntil(() => Shown("btn_spin"), 30));
			ActualAward won = machine.getAwardSummary().getAwardSum("coins");
			double expected = before - machine.bet + (won == null ? 0 : won.delta);
			Assert.True(_program.RunUntil(() => player.coins == expected, 10), "coins " + player.coins + " expected " + expected);

			// Pausing flushes the save batch: the server applies the SpinChange's bet and win.
			EngineHost.Pause(true);
			Assert.True(_program.RunUntil(() => _program.server.Requests("/rest/save") > saves && _program.player.coins == (long)player.coins, 15), "server coins " + _program.player.coins);
			EngineHost.Pause(false);

			// A later tap spins again (the spin button came back after the first spin), and its win is credited as the first one's.
			((DebugMachineModeEvaluator)machine.evaluator).injectResults(gaff);
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.True(_program.RunUntil(() => Shown("btn_stop"), 5));
			Assert.True(_program.RunUntil(() => Shown("btn_spin"), 30));
			won = machine.getAwardSummary().getAwardSum("coins");
			expected = expected - machine.bet + (won == null ? 0 : won.delta);
			Assert.True(_program.RunUntil(() => player.coins == expected, 10), "coins " + player.coins + " expected " + expected);

			// Without coins for the lowest bet the spin is refused and nothing is charged: a level-1 player is offered the
			// mini store, with its products and prices; one at the safe's unlock level the safe.
			NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem("com.example.slots.mini1", 2.99f, "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));
			player.coins = 0;
			var freeSpins = new BetterList<uint>();
			freeSpins.Add(1); freeSpins.Add(2); freeSpins.Add(3);
			((DebugMachineModeEvaluator)machine.evaluator).injectResults(freeSpins);   // the refused spin's stops would win free spins
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.False(_program.RunUntil(() => Shown("btn_stop"), 3));
			Assert.Equal(0, player.coins);
			Transform miniStore = Resources.FindObjectsOfTypeAll<Transform>().First(t => t.name == "MiniStoreView" && t.gameObject.activeInHierarchy);
			Assert.Equal(2, miniStore.gameObject.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text).Intersect(new[] { "150,000", "USD 2.99" }).Count());   // mini_coins1
			Assert.Equal("Pass", Tap("MiniStoreView/btnClose"));
			Assert.True(_program.RunUntil(() => !Shown("MiniStoreView"), 10));
			PlayerStatsModel stats = _program.Get<PlayerStatsModel>();
			stats.xp.level = _program.Get<MSafeModel>().unlockAtLevel;
			_program.RunUntil(() => false, 2);   // the store's debounce after a refused spin
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.True(_program.RunUntil(() => Shown("MSafeView"), 10));
			Assert.Equal("Pass", Tap("MSafeView/btnClose"));
			stats.xp.level = 1;
		}

		[Fact]
		public void LastWinMeterRollStartedWhenARollCompletesIsStoppedByCancel()
		{
			EnterSlot1();
			CoinTextMeterView meter = (CoinTextMeterView)EconProgram.Find("txtLastWinAmt").GetComponent<Slingshot.Display.DisplayElement>().view;
			double start = meter.currentValue;
			meter.signalRollComplete.AddOnce(m => m.setNextValue(start + 1000, 5));
			meter.setNextValue(start + 10, 0.1);
			Assert.True(_program.RunUntil(() => meter.targetValue == start + 1000 && meter.currentValue > start + 10, 5));
			meter.cancelAnimation();
			double stopped = meter.currentValue;
			_program.RunUntil(() => false, 1);
			Assert.Equal(stopped, meter.currentValue);
		}
	}
}
#endif
