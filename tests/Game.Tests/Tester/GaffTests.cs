// D2: the cheat menu's gaffs queue forced reel stops in DebugMachineModeEvaluator, which the next spins use in order.
using Game.Tests.Rules;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Tester
{
    public class GaffTests
    {
        [Fact]
        public void A_queued_gaff_decides_the_next_spin_then_the_reels_spin_freely_again()
        {
            var context = new RulesContext();
            context.injectionBinder.Unbind<IMachineModeEvaluator>();
            context.injectionBinder.Bind<IMachineModeEvaluator>().To<DebugMachineModeEvaluator>().ToSingleton();
            // Reels that, left to their weights, always stop on A (stop 0) and pay "3A".
            var evaluator = (DebugMachineModeEvaluator)MachineModeEvaluatorTests.Evaluator(context, MachineModeEvaluatorTests.Machine(weightB: 0, weightW: 0));
            var gaff = new BetterList<uint>();
            gaff.Add(1); gaff.Add(1); gaff.Add(0);
            evaluator.injectResults(gaff);

            Assert.True(evaluator.compute());
            Assert.Equal(new uint[] { 1, 1, 0 }, evaluator.lastResult.reelPositions.ToArray());
            Assert.Equal("B", evaluator.lastResult.windows["W1"].symbol.id);
            Assert.Equal(0, evaluator.lastResult.wins.size);

            Assert.True(evaluator.compute());
            Assert.Equal(new uint[] { 0, 0, 0 }, evaluator.lastResult.reelPositions.ToArray());
            Assert.Equal("3A", evaluator.lastResult.wins[0].symbolCombination.id);
        }
    }
}
