// A start in the test run stands for a new process: the program's static state of an earlier start is gone.
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Slingshot.Game;

namespace Game.Tests.Start
{
    public static class NewProcess
    {
        /// <summary>No commands in flight, no store view and no Google games platform kept from an earlier start.</summary>
        public static void Begin()
        {
            RestServiceCommand._currentCommands.Clear();
            typeof(MTXService).Assembly.GetType("Slingshot.Game.CreateStoreCommand").GetField("_storeView", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(Slingshot.GoogleServices.VelvetGoogleGames).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Comes in as a returning player who has seen the lobby tutorials (the "_ftue" events of firsttime_events.json): the
        /// server keeps that player with its seen flags, the data folder keeps the player's anonymous secret.
        /// </summary>
        public static void ReturningPlayer(GameServer.Server server, string dataPath)
        {
            GameServer.PlayerState player = new GameServer.PlayerState { tntId = "900", anonymousSecret = Guid.NewGuid().ToString("N"), coins = server.StartingCoins, diamonds = server.StartingDiamonds };
            foreach (JToken map in JObject.Parse(File.ReadAllText(Path.Combine(GameHost.FindRoot(), "003_Slingshot", "Configs", "firsttime_events.json")))["enum_map"])
                if (((string)map["event_type"]).EndsWith("_ftue"))
                    player.seenFlags.Add((uint)map["enum_value"]);
            server.Players[player.tntId] = player;
            UnityEngine.EngineHost.DataPath = dataPath;
            UnityEngine.PlayerPrefs.SetString("anon-secret", player.anonymousSecret);
        }
    }
}
