// Runs the real start in-process: the game-server stand-in on loopback, scenes 0 and 1 and the player loop, up to the lobby.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests.Start
{
    public class StartTests : IDisposable
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N"));
        GameServer.Server _server;

        public StartTests()
        {
            NewProcess.Begin();
        }

        static Transform Find(string name)
        {
            return Resources.FindObjectsOfTypeAll<Transform>().FirstOrDefault(t => t.name == name);
        }

        static bool LobbyShown()
        {
            return Find("container_slot") != null && Find("_Buttons_BtnSlotGame") != null && Find("txt_Currency_Primary") != null;
        }

        bool LobbyShowsServerCoins()
        {
            return LobbyShown() && _server.Players.Count == 1 && HudCoins() == _server.Players.Values.Single().coins;
        }

        /// <summary>The HUD shows coins as hundredths (CoinNumberConverterFormatter divides by 100), e.g. "1,234.56" for 123456.</summary>
        static long HudCoins()
        {
            string text = Find("txt_Currency_Primary").GetComponentInChildren<UnityEngine.UI.Text>(true).text;
            return (long)Math.Round(decimal.Parse("0" + new string(text.Where(c => char.IsDigit(c) || c == '.').ToArray()), System.Globalization.CultureInfo.InvariantCulture) * 100);
        }

        GameServer.Server Server(string configs)
        {
            string root = GameHost.FindRoot();
            return new GameServer.Server(GameServer.Server.DEFAULT_PORT, configs ?? Path.Combine(root, "003_Slingshot", "Configs"), Path.Combine(root, "003_Slingshot", "Resources", "Packs"));
        }

        [Fact]
        public void StartReachesLobbyAndHudShowsServerCoins()
        {
            _server = Server(null);
            _server.StartingCoins = 123456;
            _server.Start();
            GameHost.LoadScenes(_data);
            GameHost.RunFrames(LobbyShowsServerCoins, TimeSpan.FromSeconds(120));

            Assert.True(LobbyShown());
            Assert.Single(_server.Players);
            Assert.Equal(_server.Players.Values.Single().coins, HudCoins());
        }

        /// <summary>A restart on the same data folder signs in as the same player: the server's kept state file keeps it with its coins.</summary>
        [Fact]
        public void RestartKeepsThePlayer()
        {
            _server = Server(null);
            _server.StateFile = Path.Combine(_data, "server-players.json");
            _server.StartingCoins = 123456;
            _server.Start();
            GameHost.LoadScenes(_data);
            GameHost.RunFrames(LobbyShowsServerCoins, TimeSpan.FromSeconds(120));
            string tntId = _server.Players.Keys.Single();
            _server.Stop();
            EngineHost.Reset();
            NewProcess.Begin();

            _server = Server(null);
            _server.StateFile = Path.Combine(_data, "server-players.json");
            _server.Start();
            GameHost.LoadScenes(_data);
            GameHost.RunFrames(LobbyShowsServerCoins, TimeSpan.FromSeconds(120));

            Assert.Equal(tntId, _server.Players.Keys.Single());
            Assert.Equal(123456, HudCoins());
        }

        /// <summary>A new player's lobby opens on the lobby tutorial; tapping its slot enters the slot and saves the tutorial as seen.</summary>
        [Fact]
        public void NewPlayerGetsTheLobbyTutorialAndTappingItsSlotSavesItSeen()
        {
            _server = Server(null);
            _server.Start();
            GameHost.LoadScenes(_data);
            Func<bool> tutorialShown = () => Resources.FindObjectsOfTypeAll<UnityEngine.UI.Text>().Any(t => t.text == Slingshot.Core.TextLocalizer.current?.getText("lobby_ftue_header_step_1") && t.gameObject.activeInHierarchy);
            GameHost.RunFrames(tutorialShown, TimeSpan.FromSeconds(120));
            Assert.True(tutorialShown());

            var context = (strange.extensions.context.impl.MVCSContext)UnityEngine.Object.FindObjectOfType<Slingshot.Game.SlotsBootstrap>().context;
            uint id = context.injectionBinder.GetInstance<Slingshot.Game.FirstTimeConfigModel>().getConfigMapping("lobby_ftue");
            GameHost.RunFrames(() => false, TimeSpan.FromSeconds(3));   // the tutorial's intro
            Assert.Equal("Pass", Game.Tests.Machine.MachineTests.Tap("FTUE_SlotIcon/slot1/_Buttons_BtnSlotGame"));
            GameHost.RunFrames(() => _server.Players.Values.Single().seenFlags.Contains(id) && Find("btn_spin") != null, TimeSpan.FromSeconds(60));

            Assert.Contains(id, _server.Players.Values.Single().seenFlags);
            Assert.True(context.injectionBinder.GetInstance<Slingshot.Game.PlayerStatsModel>().firstTimeFlagModel.hasSeen(id));
            Assert.NotNull(Find("btn_spin"));
            Assert.False(tutorialShown());
        }

        /// <summary>A player still signed in to Google whose token can't be had (googleapis.com is out of reach) still gets past the loading screen.</summary>
        [Fact]
        public void PlayerSignedInToGoogleWhoseTokenFailsStillReachesTheLobby()
        {
            GooglePlayGames.PlayGamesPlatform.SetTestAccount("g1");
            try
            {
                _server = Server(null);
                _server.Start();
                GameHost.LoadScenes(_data);
                GameHost.RunFrames(LobbyShowsServerCoins, TimeSpan.FromSeconds(120));

                Assert.True(LobbyShown());
            }
            finally
            {
                GooglePlayGames.PlayGamesPlatform.SetTestAccount(null);
                GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
            }
        }

        /// <summary>A launch link whose dialog opens on the current screen is acted on once the lobby is that screen.</summary>
        [Fact]
        public void LaunchLinkToTheCollectiblesOpensThemOnTheLobby()
        {
            _server = Server(null);
            _server.Start();
            EngineHost.LaunchUri = "dalvatiaslots://slots/collectibles";
            GameHost.LoadScenes(_data);
            Func<bool> shown = () => LobbyShown() && Find("collectiblesDialog")?.parent?.name == "frontDialogLayer";
            GameHost.RunFrames(shown, TimeSpan.FromSeconds(120));

            Assert.True(shown());
        }

        /// <summary>A launch link to the chance packs of a player who has none closes their dialog and its loading overlay; the collectibles follow.</summary>
        [Fact]
        public void LaunchLinkToTheChancePacksWithNoneLeavesNoOverlay()
        {
            _server = Server(null);
            _server.Start();
            EngineHost.LaunchUri = "dalvatiaslots://slots/chancepack";
            GameHost.LoadScenes(_data);
            Func<bool> shown = () => LobbyShown() && Find("collectiblesDialog")?.parent?.name == "frontDialogLayer" && Find("LoadingOverlay")?.gameObject.activeInHierarchy != true;
            GameHost.RunFrames(shown, TimeSpan.FromSeconds(120));

            Assert.True(shown());
        }

        /// <summary>An options file that no longer reads is deleted and the start takes the default options_config (volume 1).</summary>
        [Fact]
        public void UnreadableOptionsFileGivesTheDefaultOptions()
        {
            string appData = Path.Combine(_data, "cache", "app-data");
            Directory.CreateDirectory(appData);
            File.WriteAllBytes(Path.Combine(appData, "options-config"), new byte[] { 0x0F });
            _server = Server(null);
            _server.Start();
            GameHost.LoadScenes(_data);
            Func<float> volume = () => ((strange.extensions.context.impl.MVCSContext)UnityEngine.Object.FindObjectOfType<Slingshot.Game.SlotsBootstrap>()?.context)?.injectionBinder.GetInstance<Slingshot.Game.OptionsModel>().volume ?? -1f;
            GameHost.RunFrames(() => volume() == 1f, TimeSpan.FromSeconds(120));

            Assert.Equal(1f, volume());
        }

        [Fact]
        public void StartWaitsForServerAndForMissingConfig()
        {
            string configs = Path.Combine(_data, "configs");
            Directory.CreateDirectory(configs);
            foreach (string file in Directory.GetFiles(Path.Combine(GameHost.FindRoot(), "003_Slingshot", "Configs")))
                File.Copy(file, Path.Combine(configs, Path.GetFileName(file)));
            string nav = Path.Combine(configs, "nav.json");
            string navJson = File.ReadAllText(nav);
            File.Delete(nav);

            GameHost.LoadScenes(_data);
            GameHost.RunFrames(() => false, TimeSpan.FromSeconds(5));
            _server = Server(configs);
            _server.Start();
            GameHost.RunFrames(() => _server.Requests("/config/nav.pb") >= 2, TimeSpan.FromSeconds(90));
            Assert.True(_server.Requests("/config/nav.pb") >= 2);
            Assert.False(LobbyShown());

            File.WriteAllText(nav, navJson);
            GameHost.RunFrames(LobbyShown, TimeSpan.FromSeconds(90));
            Assert.True(LobbyShown());
        }

        public void Dispose()
        {
            if (_server != null)
                _server.Stop();
            EngineHost.Reset();
        }
    }
}
