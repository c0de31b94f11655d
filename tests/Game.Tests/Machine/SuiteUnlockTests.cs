// On the started program: the level-ups (the cheat menu's Level UP) that unlock slot2 unlocks its suite s2; the server stand-in applies the
// SuiteUnlockChange, and on the next start s2 is the player's latest suite and the lobby opens as s2.
#if HOST_START
using Game.Tests.Econ;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Machine
{
	public class SuiteUnlockTests : IClassFixture<EconProgram>
	{
		readonly EconProgram _program;

		public SuiteUnlockTests(EconProgram program)
		{
			_program = program;
		}

		[Fact]
		public void LevelUpToSlot2UnlocksSuiteS2AndTheNextStartOpensItsLobby()
		{
			Assert.Equal("s1", _program.Get<PlayerStatsModel>().getLatestSuiteUnlocked());
			_program.dispatcher.Dispatch("debugLevelUpXp");   // the cheat menu's Level UP, twice: level 3
			_program.dispatcher.Dispatch("debugLevelUpXp");
			Assert.True(_program.RunUntil(() => _program.Get<PlayerStatsModel>().xp.level == 3, 10));
			Assert.Equal("s2", _program.Get<PlayerStatsModel>().getLatestSuiteUnlocked());
			Assert.True(_program.RunUntil(() => _program.player.unlockedSuites.Contains("s2"), 30));

			_program.Stop();
			_program.Start();
			Assert.Equal("s2", _program.Get<PlayerStatsModel>().getLatestSuiteUnlocked());
			Assert.NotNull(EconProgram.Find("s2"));
		}
	}
}
#endif
