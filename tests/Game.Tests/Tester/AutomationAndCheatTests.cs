// The tester jobs on the real start, driven through the game's own automation server: the cheat menu's pages and
// buttons (D1, D3), the automation requests (D5) and the performance figures (D6).
#if HOST_START
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Game.Tests.Tester
{
    [Collection(TesterCollection.COLLECTION)]
    public class AutomationAndCheatTests
    {
        readonly TesterStart _game;

        public AutomationAndCheatTests(TesterStart game)
        {
            _game = game;
        }

        static object NoRetry(string name, float x, float y)
        {
            return new { Name = name, X = x, Y = y, ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "1", TimeBetweenRetriesInMilliseconds = "0" };
        }

        JObject Invoke(string typeName, string instanceProperty, string method)
        {
            return _game.Request("InvokeFunction", new { TypeName = typeName, InstancePropertyName = instanceProperty, MethodName = method, MethodParameters = new object[0] });
        }

        /// <summary>Reads the cheat menu's rows from the hierarchy and taps the given button of the row with that name.</summary>
        void TapCheat(string row, string button)
        {
            JObject hierarchy = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "Cheats/Cheats Grid/Cheat Row" });
            Assert.Equal("Pass", (string)hierarchy["TextResponseMessage"]);
            JToken cheatRow = hierarchy.Descendants().OfType<JObject>().Single(o => (string)o["Name"] == "Cheat Row"
                && o["ChildrenGameObjects"].Any(c => (string)c["Name"] == "Name" && (string)c["Text"] == row));
            JToken target = cheatRow["ChildrenGameObjects"].Single(c => (string)c["Name"] == button);
            JObject tap = _game.Request("Tap", NoRetry(button, (float)target["PositionX"], (float)target["PositionY"]));
            Assert.Equal("Pass", (string)tap["TextResponseMessage"]);
        }

        [Fact]
        public void Cheat_menu_add_coins_credits_the_player_and_reaches_the_server()
        {
            long coins = _game.Player.coins;
            JObject opened = Invoke("CheatManager, Game", "Instance", "ShowMenu");
            Assert.Equal("Pass", (string)opened["TextResponseMessage"]);

            TapCheat("Settings", "Button0");
            TapCheat("Coins", "Button1");   // "+"
            GameHost.RunFrames(() => _game.Player.coins != coins, TimeSpan.FromSeconds(30));

            Assert.Equal(coins + 10000000, _game.Player.coins);
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
        }

        [Fact]
        public void A_tap_on_an_object_that_does_not_exist_fails_with_the_reason()
        {
            JObject reply = _game.Request("Tap", NoRetry("NoSuchButtonAnywhere", 1, 1));

            Assert.StartsWith("Fail - Failed to Tap game object!", (string)reply["TextResponseMessage"]);
            Assert.Contains("Unable to find game object 'NoSuchButtonAnywhere'", (string)reply["TextResponseMessage"]);
        }

        [Fact]
        public void Invoke_function_reads_a_property_and_reports_a_missing_method()
        {
            JObject pooling = _game.Request("InvokeFunction", new { TypeName = "CheatManager, Game", InstancePropertyName = "Instance", PropertyName = "Pooling" });
            Assert.Equal("Pass", (string)pooling["TextResponseMessage"]);
            Assert.True((bool)pooling["FunctionReturnValue"]);

            JObject missing = Invoke("CheatManager, Game", "Instance", "NoSuchMethod");
            Assert.StartsWith("Fail - Exception thrown when executing method 'NoSuchMethod'", (string)missing["TextResponseMessage"]);
        }

        [Fact]
        public void Hierarchy_lists_the_lobby_and_metrics_come_from_the_player_loop()
        {
            JObject hierarchy = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "_Buttons_BtnSlotGame" });
            Assert.Equal("Pass", (string)hierarchy["TextResponseMessage"]);
            Assert.Contains(hierarchy.Descendants().OfType<JObject>(), o => (string)o["Name"] == "_Buttons_BtnSlotGame");

            JObject uptime = _game.Request("GetCurrentAppUptime", new { });
            Assert.Equal("Pass", (string)uptime["TextResponseMessage"]);
            Assert.True((long)uptime["GameMetricValue"] > 0);
            foreach (string metric in new[] { "GetCurrentAvgMs", "GetAccumNumFramesOverMaxMsThreshold", "GetUsedMemorySizeInBytes" })
                Assert.Equal("Pass", (string)_game.Request(metric, new { })["TextResponseMessage"]);
        }
    }
}
#endif
