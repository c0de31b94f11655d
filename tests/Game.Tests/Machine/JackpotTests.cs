// On the started program: the server names the player the jackpot's winner (the cheat's request), the client
// forces the jackpot combination on the next spin, pays the pool and acknowledges; the server then ends the jackpot.
#if HOST_START
using System.Collections.Generic;
using System.Net.Http;
using calvetra.cascade.jackpot;
using Game.Tests.Econ;
using Slingshot.Game;
using UnityEngine;
using Xunit;
using static Game.Tests.Machine.MachineTests;

namespace Game.Tests.Machine
{
	public class JackpotTests : IClassFixture<EconProgram>
	{
		readonly EconProgram _program;

		public JackpotTests(EconProgram program)
		{
			_program = program;
		}

		int ServedJackpots()
		{
			byte[] body = new HttpClient().GetByteArrayAsync(_program.server.BaseUrl + "rest/jackpots/all").Result;
			return ((Jackpots)new MSlotsProtoSerializer().Deserialize(new System.IO.MemoryStream(body), null, typeof(Jackpots))).jackpot.Count;
		}

		[Fact]
		public void DeclaredWinnerGetsTheForcedJackpotAndTheAcknowledgementEndsIt()
		{
			// The lobby shows pj1's jackpot banner with its ticker, climbed to the pool.
			Assert.True(_program.RunUntil(() => Shown("jackpotBannerTicker") && _program.Get<JackpotManager>().GetJackpotTickerByJackpotId("pj1")?.CurrentPrizePoolValue >= 1000000, 10));
			Assert.Equal("Pass", Tap("slot1/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => Shown("JackpotIntroPopupView"), 60));
			Assert.Equal("pj1", JackpotManager.LastBetSelectionScreenJackpotId);
			_program.RunUntil(() => false, 3);   // the popup's intro
			Assert.Equal("Pass", Tap("JackpotIntroPopupView/btnClose"));
			Assert.True(_program.RunUntil(() => !Shown("JackpotIntroPopupView"), 10));

			// The cheat's request; the mediator's refresh then learns the winner from jackpots/id.
			_program.dispatcher.Dispatch("RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner", new RestServiceCommandEvent("RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner", new Dictionary<string, object> { { "jackpotId", "pj1" } }, null, null, null));
			Assert.True(_program.RunUntil(() => _program.server.JackpotWinners.ContainsKey("pj1"), 10));
			_program.dispatcher.Dispatch("RestServiceCommandEvent_Jackpots_all", new RestServiceCommandEvent("RestServiceCommandEvent_Jackpots_all", null, null, null, null));
			_program.RunUntil(() => false, 3);

			BasePlayerModel player = _program.Get<BasePlayerModel>();
			MachineModeModel machine = _program.Get<MachineModeModel>();
			double expected = player.coins - machine.bet + 1000000;
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.True(_program.RunUntil(() => player.coins == expected, 30), "coins " + player.coins + " expected " + expected);
			Assert.True(_program.RunUntil(() => Shown("labelPJWinnerAmt"), 20));

			EngineHost.Pause(true);
			Assert.True(_program.RunUntil(() => _program.player.coins == (long)player.coins && ServedJackpots() == 0, 15), "server coins " + _program.player.coins);
			EngineHost.Pause(false);
		}
	}
}
#endif
