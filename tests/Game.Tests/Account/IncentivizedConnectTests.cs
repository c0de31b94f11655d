// On the started program: the reward for connecting Facebook, whose amount the start reads from incentivized_connect_config.
#if HOST_START
using Game.Tests.Econ;
using Game.Tests.Machine;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Account
{
	public class IncentivizedConnectTests(EconProgram program) : IClassFixture<EconProgram>
	{
		static bool Shown(string dialog, string button)
		{
			return EconProgram.Find(dialog)?.Find(button)?.gameObject.activeInHierarchy == true;
		}

		[Fact]
		public void Connecting_facebook_from_the_failure_dialog_credits_the_configured_reward()
		{
			double shown = program.Get<BasePlayerModel>().coins;
			long coins = program.player.coins;
			try
			{
				// No Facebook account yet: the login fails and its dialog offers the Facebook button.
				Assert.Equal("Pass", MachineTests.Tap("lobby_hud/layoutMenu/entriesBase/entries/_Buttons_BtnFacebook"));
				Assert.True(program.RunUntil(() => Shown("LoginStartDialogView", "GoogleGamesLoginButtonView/button"), 20));
				Assert.Equal("Pass", MachineTests.Tap("LoginStartDialogView/GoogleGamesLoginButtonView/button"));
				Assert.True(program.RunUntil(() => Shown("LoginErrorDialogView", "GoogleGamesLoginButtonView/button"), 20));
				FB.TestLogIn("fb-reward");
				FB.Logout();   // the player has an account now; the button signs in with it
				Assert.Equal("Pass", MachineTests.Tap("LoginErrorDialogView/GoogleGamesLoginButtonView/button"));
				Assert.True(program.RunUntil(() => Shown("LoginSuccessRewardDialogView", "btnContinue"), 20));
				Assert.Equal("Pass", MachineTests.Tap("LoginSuccessRewardDialogView/btnContinue"));

				// incentivized_connect_config's award: 1000 coins, on screen and on the server.
				Assert.True(program.RunUntil(() => program.player.coins == coins + 1000, 20));
				Assert.Equal(shown + 1000, program.Get<BasePlayerModel>().coins);
				Assert.Equal(program.player.tntId, program.server.Links["facebook:fb-reward"]);
			}
			finally
			{
				FB.TestLogIn(null);
			}
		}
	}
}
#endif
