// Bonus jobs on the started program (the machine tests' shared start): a gaff queued in the debug evaluator decides the
// spin, as the cheat menu's symbol-combination page does; the bonus screens are then tapped through.
#if HOST_START
using System;
using System.Linq;
using Slingshot.Game;
using UnityEngine;
using Xunit;

namespace Game.Tests.Machine
{
	public partial class MachineTests
	{
		static string TextOf(string parent, string name)
		{
			Transform found = Resources.FindObjectsOfTypeAll<Transform>().FirstOrDefault(t => t.name == name && t.parent != null && t.parent.name == parent && t.gameObject.activeInHierarchy);
			UnityEngine.UI.Text text = found == null ? null : found.GetComponent<UnityEngine.UI.Text>();
			return text == null ? null : text.text;
		}

		/// <summary>Spins with the reels stopped where the gaff says (slot1_math: 1,2,3 free spins; 3,4,5 picker; 0,3,1 three s01; 8,8,8 chance pack).</summary>
		void GaffSpin(params uint[] stops)
		{
			if (!Shown("_Buttons_BtnSlotGame"))
				Restart();   // from the lobby, with no dialog or bonus of an earlier test
			_program.RunUntil(() => Shown("_Buttons_BtnSlotGame"), 30);
			_program.RunUntil(() => false, 2);
			EnterSlot1();
			_program.Get<BasePlayerModel>().coins = _program.player.coins;   // the balance the server keeps (a test may have emptied the shown one)
			var gaff = new BetterList<uint>();
			foreach (uint stop in stops)
				gaff.Add(stop);
			((DebugMachineModeEvaluator)_program.Get<MachineModeModel>().evaluator).injectResults(gaff);
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
		}

		/// <summary>A bonus screen that has no quick way back leaves the program restarted, in the lobby, for the next test.</summary>
		void Restart()
		{
			_program.RunUntil(() => false, 5);   // the screen's pending timers (reveals, results) run out before its objects go
			// As a device before its process ends: paused, and its last batch saved before the restart (Stop ends the save timer).
			EngineHost.Pause(true);
			_program.RunUntil(() => !_program.Get<Slingshot.Save.SaveService>().isSaveInProgress, 15);
			_program.Stop();
			_program.Start();
		}

		void Flush()
		{
			EngineHost.Pause(true);
			EngineHost.Pause(false);
		}

		[Fact]
		public void Gamble_a_won_chest_doubles_the_last_win_and_collect_credits_it_on_the_server()
		{
			GaffSpin(0, 3, 1);
			Assert.True(_program.RunUntil(() => Shown("componentGamble") && Shown("btn_spin"), 30));
			BasePlayerModel player = _program.Get<BasePlayerModel>();
			Assert.Equal("Pass", Tap("panel_bet_controls/componentGamble"));
			Assert.True(_program.RunUntil(() => Shown("ComponentGambleLowRisk01"), 20));
			GambleModel gamble = _program.Get<GambleModel>();
			double win = gamble.visualCoinsWin, coins = player.coins;
			gamble.selectedBucket.rounds[0].pick2 = 100;   // this round's low-risk chest wins

			_program.RunUntil(() => false, 2);             // the chests' intros
			Assert.Equal("Pass", Tap("gambleview/ComponentGambleLowRisk01"));
			Assert.True(_program.RunUntil(() => gamble.visualCoinsWin == 2 * win, 10));
			_program.RunUntil(() => false, 4);             // the chest's reveal
			Assert.Equal(win, gamble.accumulatedCoinsBalance);
			coins = player.coins;
			Assert.Equal("Pass", Tap("gambleview/btnCollect"));
			Assert.True(_program.RunUntil(() => player.coins == coins + win, 10), "coins " + player.coins);
			Flush();
			Assert.True(_program.RunUntil(() => _program.player.coins == (long)player.coins, 15), "server coins " + _program.player.coins);
		}

		[Fact]
		public void A_big_win_shows_the_celebration_popup_with_the_win_then_it_closes_and_the_spin_ends()
		{
			GaffSpin(0, 3, 1);   // three s01: four times the bet, big_win
			Assert.True(_program.RunUntil(() => Shown("ShowCelebrationPopUpAction"), 30));
			string won = new CoinNumberConverterFormatter(false).format(_program.Get<MachineModeModel>().getAwardSummary().getAwardSum("coins").delta);
			Assert.True(_program.RunUntil(() => TextOf("ShowCelebrationPopUpAction", "WinCyclerCoinTextMeterView") == won, 5));   // the popup's txtWinAmount
			Assert.True(_program.RunUntil(() => !Shown("ShowCelebrationPopUpAction") && Shown("btn_spin"), 10));   // it closes and the machine spins again
		}

		[Fact]
		public void Three_collectible_symbols_win_a_chance_pack_that_reaches_the_server_and_a_new_player_opens_it_from_the_hud()
		{
			try
			{
				Func<uint> server = () => _program.player.collectibles.slotStatus.ToArray().Where(st => st.slotId == "slot1").Select(st => st.unopenedPacks).FirstOrDefault();
				uint packs = server();
				GaffSpin(8, 8, 8);
				Assert.True(_program.RunUntil(() => _program.Get<PlayerStatsModel>().collectiblesProgress.getCollectibleSlotProgress("slot1").unopenedPacks == packs + 1, 20));
				Flush();
				Assert.True(_program.RunUntil(() => server() == packs + 1, 15), "server packs " + server());

				// The first pack brings the collectibles tutorial, which shows the HUD's button (its attract over it) that opens the pack.
				Assert.True(_program.RunUntil(() => Shown("ScreenCollectibles") && Shown("collectiblesButton") && Shown("collectiblesAttract"), 20));
				Assert.Equal("Pass", Tap("global_HUD/collectiblesAttract"));
				Assert.True(_program.RunUntil(() => Shown("chance_pack_foil_slot1"), 30));
				Func<long> held = () => _program.player.coins + _program.player.diamonds + _program.player.collectibles.items.ToArray().Sum(item => item.count);   // a card awards one of these (copied: the server thread may be changing them)
				long before = held();
				for (int i = 0; i < 5 && !Shown("card_front_bronze"); i++)   // a tap during the dialog's intro is lost: tap again
				{
					Tap("anchor1/chance_pack_foil_slot1");
					_program.RunUntil(() => Shown("card_front_bronze"), 3);
				}
				Assert.True(Shown("card_front_bronze"));
				Assert.True(_program.RunUntil(() => Shown("collectiblesDialog"), 20));   // all cards revealed, the album follows
				Flush();
				Assert.True(_program.RunUntil(() => server() == packs && held() > before, 15), "server packs " + server());
			}
			finally
			{
				Restart();
			}
		}

		[Fact]
		public void Free_spins_trigger_enters_the_bonus_with_as_many_spins_as_the_two_dice_roll()
		{
			try
			{
				GaffSpin(1, 2, 3);
				Assert.True(_program.RunUntil(() => Shown("btn_shoot"), 30));
				_program.RunUntil(() => false, 1);

				Assert.Equal("Pass", Tap("panelIntro/btn_shoot"));
				int spins = 0;
				Assert.True(_program.RunUntil(() => int.TryParse(TextOf("panelReroll", "labelSpinsWon"), out spins) && spins > 0, 10));
				var bonus = (FreeSpinModeTypeData)_program.Get<PlayerStatsModel>().getSlot("slot1").bonusModeState.data;
				Assert.InRange(spins, 2, 12);
				Assert.Equal((uint)spins, bonus.die1Result + bonus.die2Result);
				Assert.Equal((uint)spins, bonus.remainingSpins);
				Flush();
				Assert.True(_program.RunUntil(() => _program.player.bonusModeId == "slot1_freespin", 15), "server bonus mode " + _program.player.bonusModeId);
			}
			finally
			{
				Restart();
			}
		}

		[Fact]
		public void Standard_picker_counts_the_picks_down_and_ends_with_its_results()
		{
			try
			{
				CheatManager.PICKER_GAME_MODE = CheatManager.PickerMode.STANDARD;
				GaffSpin(3, 4, 5);
				Assert.True(_program.RunUntil(() => TextOf("ATWPicksRemaining", "txt") == "3", 60));

				_program.RunUntil(() => false, 6);             // the pickables' intros

				PickerModel picker = _program.Get<PickerModel>();
				for (int i = 0; i < 4 && picker.picksMade == 0; i++)   // a tap before the intros end (a slow, loaded run) is lost: tap again
				{
					Assert.Equal("Pass", Tap("layout/ATWPickableView/button_idle"));
					_program.RunUntil(() => picker.picksMade > 0, 10);
				}
				Assert.Equal(1, picker.picksMade);
				// 2 left, or still 3 when that tile was the extra pick
				Assert.True(_program.RunUntil(() => TextOf("ATWPicksRemaining", "txt") == (picker.picksAvailable - 1).ToString(), 5), TextOf("ATWPicksRemaining", "txt"));
				var tiles = Resources.FindObjectsOfTypeAll<Transform>().Where(t => t.name == "button_idle" && t.parent.name == "ATWPickableView" && t.gameObject.activeInHierarchy).ToList();
				string left = "3";   // picks until they run out or the whammy tile ends the picker (it closes soon after)
				for (int i = 0; i < 3 * tiles.Count && left != "0" && left != null; i++)   // a picked tile's button stays, tapping it again does nothing; a tap during a pick's reveal is lost, so the tiles go round again
				{
					new UafServer.AutomationTapRequestHandler().UnityNativeGuiTapInputHandler(tiles[i % tiles.Count].gameObject, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current));
					_program.RunUntil(() => (left = TextOf("ATWPicksRemaining", "txt")) == "0" || left == null, 3);
				}
				Assert.True(_program.RunUntil(() => Shown("btn_spin"), 30));   // the results came, closed themselves and the bonus was left
			}
			finally
			{
				Restart();
			}
		}

		[Fact]
		public void Raining_money_opens_the_next_round_or_sells_a_retry_for_diamonds_after_a_whammy()
		{
			try
			{
				GaffSpin(5, 6, 7);
				Assert.True(_program.RunUntil(() => GameObject.Find("CloudEffects_1/button") != null, 60));
				_program.RunUntil(() => false, 6);             // the clouds' intros
				Assert.Equal("Pass", Tap("CloudEffects_1/button"));
				Assert.True(_program.RunUntil(() => GameObject.Find("CloudEffects_1/button") == null, 10));
				Assert.True(_program.RunUntil(() => Shown("BonusUpsellViewDialogObject") || GameObject.Find("CloudEffects_1/button") != null, 30));
				if (Shown("BonusUpsellViewDialogObject"))
				{
					BasePlayerModel player = _program.Get<BasePlayerModel>();
					Flush();
					_program.RunUntil(() => false, 2);
					ulong shown = player.diamonds;
					long diamonds = _program.player.diamonds;
					Assert.Equal("Pass", Tap("BonusUpsellViewDialogObject/btnAccept"));
					Assert.True(_program.RunUntil(() => player.diamonds == shown - 5, 5), "diamonds " + player.diamonds + " of " + shown);   // slot1_rm_picker's retry cost
					Flush();
					Assert.True(_program.RunUntil(() => _program.player.diamonds == diamonds - 5, 15), "server diamonds " + _program.player.diamonds + " of " + diamonds);
				}
				Assert.True(_program.RunUntil(() => GameObject.Find("CloudEffects_1/button") != null, 30));   // the clouds can be picked again
			}
			finally
			{
				Restart();
			}
		}
	}
}
#endif
