// The tester jobs on the real start, driven through the game's own automation server: the cheat menu's pages and
// buttons (D1, D3), the automation requests (D5) and the performance figures (D6).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Game.Tests.Tester
{
    /// <summary>
    /// All tests in the collection share one started game. Each closes the menu, dialogs and modes
    /// it opens so later tests find the lobby as before.
    /// </summary>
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
            // The coordinates are screen positions used as given, with a single attempt and no
            // wait.
            return new { Name = name, X = x, Y = y, ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "1", TimeBetweenRetriesInMilliseconds = "0" };
        }

        /// <summary>What the cheat menu's (IMGUI) Debug button does: opens the menu, here on its main page.</summary>
        void OpenMenu()
        {
            // The page is set first so the menu opens on its main page whatever an earlier test
            // left open.
            CheatManager.Instance.CurrentPage = "MainMenu";
            Assert.Equal("Pass", (string)Invoke("CheatManager, Game", "Instance", "ShowMenu")["TextResponseMessage"]);
        }

        JObject Invoke(string typeName, string instanceProperty, string method)
        {
            // Calls a parameterless method on the static instance property of the named type.
            return _game.Request("InvokeFunction", new { TypeName = typeName, InstancePropertyName = instanceProperty, MethodName = method, MethodParameters = new object[0] });
        }

        /// <summary>The cheat menu's row with that name, read from the hierarchy once it stays put (a new page's rows are
        /// laid out below the old page's until the frame after those are destroyed).</summary>
        JToken Row(string row)
        {
            // A row counts as settled once two checks in a row find it at the same height. A row
            // not yet there reads null and never counts.
            float? y = null;
            GameHost.RunFrames(() => { float? was = y; y = UnityEngine.Object.FindObjectsOfType<CheatTuple>().Where(c => c.cheatName.text == row)
                .Select(c => (float?)c.transform.position.y).FirstOrDefault(); return was != null && was == y; }, TimeSpan.FromSeconds(10));
            JObject hierarchy = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "Cheats/Cheats Grid/Cheat Row" });
            Assert.Equal("Pass", (string)hierarchy["TextResponseMessage"]);
            // Exactly one row may carry that name, or Single throws.
            return hierarchy.Descendants().OfType<JObject>().Single(o => (string)o["Name"] == "Cheat Row"
                && o["ChildrenGameObjects"].Any(c => (string)c["Name"] == "Name" && (string)c["Text"] == row));
        }

        /// <summary>Taps the given button of the cheat menu's row with that name, where the hierarchy places it.</summary>
        void TapCheat(string row, string button)
        {
            JToken target = Row(row)["ChildrenGameObjects"].Single(c => (string)c["Name"] == button);
            JObject tap = _game.Request("Tap", NoRetry(button, (float)target["PositionX"], (float)target["PositionY"]));
            Assert.Equal("Pass", (string)tap["TextResponseMessage"]);
        }

        /// <summary>The seconds the MSafe page's "Toasters Interval Time" row shows.</summary>
        float ToasterIntervalShown()
        {
            // The pattern includes Info, so the row's value text is in the reply.
            JObject hierarchy = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "Cheats/Cheats Grid/Cheat Row/Info" });
            JToken row = hierarchy.Descendants().OfType<JObject>().Single(o => (string)o["Name"] == "Cheat Row"
                && o["ChildrenGameObjects"].Any(c => (string)c["Text"] == "Toasters Interval Time"));
            return float.Parse((string)row["ChildrenGameObjects"].Single(c => (string)c["Name"] == "Info")["Text"], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Touches the screen at x,y pixels from its top left, as the device does.</summary>
        void Touch(float x, float y)
        {
            // Coordinates go as whole pixels in type and value string pairs.
            JObject touch = _game.Request("InvokeFunction", new { TypeName = "UnityEngine.EngineHost", MethodName = "Touch",
                MethodParameters = new[] { new[] { "float", ((int)x).ToString() }, new[] { "float", ((int)y).ToString() } } });
            Assert.Equal("Pass", (string)touch["TextResponseMessage"]);
        }

        [Fact]
        public void A_touch_on_the_debug_buttons_corner_opens_the_cheat_menu_and_a_second_closes_it()
        {
            // Drawn lists the IMGUI controls of the last frame with their positions.
            JToken drawn = _game.Request("InvokeFunction", new { TypeName = "UnityEngine.EngineHost", PropertyName = "Drawn" })["FunctionReturnValue"];
            JToken debug = drawn.Single(c => (string)c["Control"] == "Button" && (string)c["Text"] == "Debug");

            // One pixel in from the button's corner, so the touch lands inside it.
            Touch((float)debug["X"] + 1, (float)debug["Y"] + 1);
            GameHost.RunFrames(() => TesterStart.Shown("Cheat Row") != null, TimeSpan.FromSeconds(10));
            Assert.NotEmpty(_game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "Cheats/Cheats Grid/Cheat Row" })["JsonGameObjectList"]);

            // A second touch on the same spot closes the menu again.
            Touch((float)debug["X"] + 1, (float)debug["Y"] + 1);
            GameHost.RunFrames(() => TesterStart.Shown("Cheat Row") == null, TimeSpan.FromSeconds(10));
            Assert.Null(TesterStart.Shown("Cheat Row"));
        }

        [Fact]
        public void Boosters_page_opens_the_named_pack_and_credits_its_boosters_on_the_server_and_the_client()
        {
            Slingshot.Game.BasePlayerModel wallet = TesterStart.Get<Slingshot.Game.BasePlayerModel>();
            long held = _game.Player.boosters.Values.Sum();
            long shown = wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x");
            // Seeded: the store would otherwise open the first-time booster pack too.
            TesterStart.Get<Slingshot.Game.PlayerStatsModel>().firstTimeFlagModel.setSeenFlag(TesterStart.Get<Slingshot.Game.FirstTimeConfigModel>().getConfigMapping("boosters_seeded"), true);
            OpenMenu();
            TapCheat("Boosters", "Button0");
            TapCheat("booster_pack1", "Button0");   // ">"
            GameHost.RunFrames(() => TesterStart.Shown("StoreView") != null, TimeSpan.FromSeconds(30));

            Assert.NotNull(TesterStart.Shown("StoreView"));   // as for a bought pack opened without its animation
            // The server credits between 2 and 3 boosters for the pack.
            Assert.InRange(_game.Player.boosters.Values.Sum() - held, 2, 3);   // its guaranteed two and up to one more
            // The client's two booster counts must grow by exactly what the server credited.
            Assert.Equal(_game.Player.boosters.Values.Sum() - held, wallet.getBoosterCount("coins2x") + wallet.getBoosterCount("xp2x") - shown);
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
            // Dialogs are removed so the store does not stay open for the next test.
            foreach (Slingshot.Display.UIDialogViewManager dialogs in UnityEngine.Object.FindObjectsOfType<Slingshot.Display.UIDialogViewManager>())
                dialogs.removeAllDialogs();
        }

        [Fact]
        public void Cheat_menu_add_coins_and_diamonds_credits_the_player_and_reaches_the_server()
        {
            long coins = _game.Player.coins, diamonds = _game.Player.diamonds;
            OpenMenu();

            TapCheat("Settings", "Button0");
            TapCheat("Coins", "Button1");   // "+"
            TapCheat("Diamonds", "Button1");
            GameHost.RunFrames(() => _game.Player.coins != coins && _game.Player.diamonds != diamonds, TimeSpan.FromSeconds(30));

            // One "+" adds 10,000,000 coins and 10 diamonds.
            Assert.Equal(coins + 10000000, _game.Player.coins);
            Assert.Equal(diamonds + 10, _game.Player.diamonds);
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
        }

        [Fact]
        public void Xp_minus_takes_the_xp_back()
        {
            OpenMenu();
            TapCheat("Settings", "Button0");
            // Read after the page opens, so only the "+" below changes it.
            ulong before = _game.Player.xpPoints;
            TapCheat("XP", "Button1");   // "+"
            GameHost.RunFrames(() => _game.Player.xpPoints != before, TimeSpan.FromSeconds(30));
            ulong xp = _game.Player.xpPoints;
            TapCheat("XP", "Button2");   // "-"
            GameHost.RunFrames(() => _game.Player.xpPoints != xp, TimeSpan.FromSeconds(30));
            // One "-" takes 50 XP.
            Assert.Equal(xp - 50, _game.Player.xpPoints);

            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
        }

        /// <summary>The Reward page's popup of 100,000 coins and 10 diamonds, claimed: it closes.</summary>
        void ShowRewardPopupAndClaim()
        {
            OpenMenu();
            TapCheat("Reward", "Button0");
            TapCheat("Coins", "Button1");   // "+"
            TapCheat("Diamonds", "Button1");
            TapCheat("CTA", "Button0");   // "Show [3s delay]"
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
            foreach (Slingshot.Display.UIDialogViewManager dialogs in UnityEngine.Object.FindObjectsOfType<Slingshot.Display.UIDialogViewManager>())
                dialogs.removeAllDialogs();   // dialogs of earlier tests (level up) would keep the popup in the back
            // The avatar's intro ends by setting up the credit trails and enabling the claim button.
            GameHost.RunFrames(() => TesterStart.Find("RewardTrailAnimation") != null, TimeSpan.FromSeconds(30));

            // Sorted by length so "100,000" comes before "10" whichever label is found first.
            Assert.Equal(new[] { "100,000", "10" }, UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>().Where(t => t.name == "labelReward").Select(t => t.text).OrderByDescending(t => t.Length));
            JToken claim = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "Screen_IPN_Reward/btnVidAd_Claim" }).Descendants().OfType<JObject>().First(o => (string)o["Name"] == "btnVidAd_Claim");
            Assert.Equal("Pass", (string)_game.Request("Tap", NoRetry("btnVidAd_Claim", (float)claim["PositionX"], (float)claim["PositionY"]))["TextResponseMessage"]);
            GameHost.RunFrames(() => TesterStart.Find("Screen_IPN_Reward") == null, TimeSpan.FromSeconds(30));
            Assert.Null(TesterStart.Find("Screen_IPN_Reward"));
        }

        [Fact]
        public void Reward_popup_shows_the_picked_rewards_and_closes_on_claim_then_the_restart_cheat_runs_the_start_again_to_the_lobby_where_the_claim_works_again()
        {
            ShowRewardPopupAndClaim();

            // The restart comes last, as it leaves the shared start changed (a new asset manager).
            OpenMenu();
            TapCheat("Settings", "Button0");
            TapCheat("Fake dynamic config deploy to download new assets", "Button0");   // "Restart Game"
            // Set as soon as the cheat is tapped, and cleared again once the restarted start has
            // finished.
            Assert.True(BootstrapComponent.forcedRestart);
            GameHost.RunFrames(() => !BootstrapComponent.forcedRestart && TesterStart.Find("_Buttons_BtnSlotGame") != null, TimeSpan.FromSeconds(60));

            Assert.False(BootstrapComponent.forcedRestart);   // the lobby came home again
            Assert.NotNull(TesterStart.Find("_Buttons_BtnSlotGame"));
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
            ShowRewardPopupAndClaim();   // the coin and diamond trails build from the new asset manager too
        }

        [Fact]
        public void Level_slider_swiped_then_unlock_level_force_saves_that_level_to_the_server()
        {
            OpenMenu();
            TapCheat("Settings", "Button0");
            JToken slider = Row("Select Level")["ChildrenGameObjects"].Single(c => (string)c["Name"] == "Slider");
            float x = (float)slider["PositionX"], y = (float)slider["PositionY"];
            // A 124 pixel drag to the left moves the slider. The unlock button must then show a
            // level above 1.
            JObject swipe = _game.Request("Swipe", new { Name = "Slider", X = x, Y = y, StartX = x, StartY = y, EndX = x - 124, EndY = y, NumInterpolatedPointsToUse = 3, TimeDelayBetweenInterpolatedPointsInSeconds = 0.02, ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "1", TimeBetweenRetriesInMilliseconds = "0" });
            Assert.Equal("Pass", (string)swipe["TextResponseMessage"]);
            const string UNLOCK = "Unlock Level (WILL FORCE SAVE. PLEASE RESTART AFTER SETTING)";
            // The unlock button's label is the level it will save.
            uint level = uint.Parse((string)((JObject)Row(UNLOCK)).Descendants().OfType<JObject>().Single(o => (string)o["Name"] == "Button Label")["Text"]);
            Assert.True(level > 1);

            TapCheat(UNLOCK, "Button0");
            GameHost.RunFrames(() => _game.Player.level == level, TimeSpan.FromSeconds(30));

            Assert.Equal(level, _game.Player.level);
            // Back to the main page for the next test.
            TapCheat("Previous", "Button0");
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
        }

        [Fact]
        public void Video_ad_reward_popup_row_shows_the_popup_with_its_reward_and_its_button_closes_it()
        {
            OpenMenu();
            TapCheat("VideoAds", "Button0");
            TapCheat("ShowVideoAdRewardPopup", "Button0");
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
            GameHost.RunFrames(() => TesterStart.Shown("btnVidAd_Claim") != null, TimeSpan.FromSeconds(30));

            // The cheat's popup offers a reward of 0.
            Assert.Equal("0", TesterStart.Shown("labelRewardAmt").GetComponent<UnityEngine.UI.Text>().text);   // the row's reward
            Assert.Equal("Pass", (string)_game.Request("Tap", NoRetry("VideoAdRewardPopup/btnVidAd_Claim", 0, 0))["TextResponseMessage"]);
            GameHost.RunFrames(() => TesterStart.Shown("VideoAdRewardPopup") == null, TimeSpan.FromSeconds(30));
            Assert.Null(TesterStart.Shown("VideoAdRewardPopup"));
        }

        [Fact]
        public void Cheat_pages_declare_me_jackpot_winner_force_the_picker_mode_show_the_log_switch_server_and_step_the_msafe_toaster()
        {
            OpenMenu();
            TapCheat("Jackpot", "Button0");
            TapCheat("End jackpot and declare me winner", "Button0");
            TapCheat("Previous", "Button0");
            TapCheat("Pickers", "Button0");
            TapCheat("Strike Mode", "Button0");
            TapCheat("Previous", "Button0");
            TapCheat("LoggerWindow", "Button0");
            TapCheat("Server", "Button0");
            TapCheat("Change to Dev server (Restart app)", "Button0");
            // Read between the two switches: the first stores the dev environment's name.
            string switched = UnityEngine.PlayerPrefs.GetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY);
            TapCheat("Change to Default server from BuildConfig.properties(Restart app)", "Button0");
            TapCheat("Previous", "Button0");
            TapCheat("Dalvatia Safe", "Button0");
            TapCheat("Toaster_Interval_Time", "Button1");   // "+ 30sec"
            // Read between the two taps, so after the second the shown interval is 30 s higher.
            float interval = ToasterIntervalShown();
            TapCheat("Toaster_Interval_Time", "Button1");
            // The jackpot win reaches the server asynchronously, so the wait is for its winner
            // list.
            GameHost.RunFrames(() => _game.Server.JackpotWinners.Count > 0, TimeSpan.FromSeconds(30));

            Assert.Equal(_game.Player.tntId, _game.Server.JackpotWinners.Values.Single());
            Assert.Equal(Slingshot.Core.ServerEnvironment.DEV.name, switched);
            // Switching back to the default server clears the stored environment to an empty
            // string.
            Assert.Equal("", UnityEngine.PlayerPrefs.GetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY));
            Assert.Equal(CheatManager.PickerMode.STRIKE, CheatManager.PICKER_GAME_MODE);
            Assert.True(UnityEngine.Object.FindObjectOfType<LoggerWindow>().show);
            Assert.Equal(interval + 30, ToasterIntervalShown());
            Invoke("CheatManager, Game", "Instance", "CloseCheatMenu");
            // The picker mode is static and would otherwise carry into later tests.
            CheatManager.PICKER_GAME_MODE = CheatManager.PickerMode.DEFAULT;
        }

        [Fact]
        public void A_tap_on_an_object_that_does_not_exist_fails_with_the_reason()
        {
            JObject reply = _game.Request("Tap", NoRetry("NoSuchButtonAnywhere", 1, 1));

            // A failed tap returns Fail together with the reason.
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
            // An unknown method fails with the exception named in the message.
            Assert.StartsWith("Fail - Exception thrown when executing method 'NoSuchMethod'", (string)missing["TextResponseMessage"]);
        }

        [Fact]
        public void Metrics_count_the_player_loop_frames_once_the_display_is_on_and_a_profile_dump_starts_the_profiler()
        {
            // Parameters go as type and value string pairs.
            JObject enabled = _game.Request("InvokeFunction", new { TypeName = "GameMetricsManager, Game", InstancePropertyName = "Instance", MethodName = "EnableGameMetricsDisplay", MethodParameters = new[] { new[] { "bool", "true" } } });
            Assert.Equal("Pass", (string)enabled["TextResponseMessage"]);
            long over = (long)_game.Request("GetAccumNumFramesOverMaxMsThreshold", new { })["GameMetricValue"];
            // Two 0.1 s frames, each over the frame-time threshold, so the count grows by exactly
            // 2.
            UnityEngine.EngineHost.Frame(0.1f);
            UnityEngine.EngineHost.Frame(0.1f);
            GameHost.RunFrames(() => false, TimeSpan.FromSeconds(1));

            Assert.Equal(over + 2, (long)_game.Request("GetAccumNumFramesOverMaxMsThreshold", new { })["GameMetricValue"]);
            Assert.Equal(33, (long)_game.Request("GetCurrentAvgMs", new { })["GameMetricValue"]);   // frames of 1/30 s
            Assert.Equal("Pass", (string)_game.Request("UnityProfileDumpToFile", new { FilenamePrefix = "tester_" })["TextResponseMessage"]);
            Assert.True(UnityEngine.Profiler.enabled);
            // The dump goes under the persistent data path with the given prefix.
            Assert.StartsWith(UnityEngine.Application.persistentDataPath + "/unity_profile_dump/tester_unity_profile_", UnityEngine.Profiler.logFile);
            // Turned off again so the metrics display does not stay on in the shared game.
            GameMetricsManager.Instance.EnableGameMetricsDisplay(false);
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
