// The start: does Unity's part (data folder, screen, development build, the two scenes, the player loop)
// after starting the game-server stand-in on loopback. No game logic here.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Slingshot.Game;
using UnityEngine;

public static class GameHost
{
    public const float FRAME_SECONDS = 1f / 30f;

    /// <summary>The repository folder holding 003_Slingshot, found by walking up from the program and the current folder.</summary>
    public static string FindRoot()
    {
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "003_Slingshot", "Resources")))
                    return dir.FullName;
        throw new DirectoryNotFoundException("003_Slingshot/Resources not found above " + AppContext.BaseDirectory);
    }

    public static GameServer.Server CreateServer(int port, string root)
    {
        return new GameServer.Server(port, Path.Combine(root, "003_Slingshot", "Configs"), Path.Combine(root, "003_Slingshot", "Resources", "Packs"));
    }

    /// <summary>Sets up the engine and builds scene 0; scene 1 is built when the game asks for level 1.</summary>
    public static void LoadScenes(string dataPath)
    {
        Directory.CreateDirectory(dataPath);
        EngineHost.DataPath = dataPath;
        EngineHost.ScreenWidth = 1024;
        EngineHost.ScreenHeight = 768;
        EngineHost.IsDebugBuild = true;
        EngineHost.LevelRequested = level =>
        {
            if (level == 1)
                new GameObject("SlotsBootstrap").AddComponent<SlotsBootstrap>();
        };
        new GameObject("__Bootstrap").AddComponent<BootstrapComponent>();
    }

    /// <summary>Runs frames about 30 times a second until the game quits, until returns true or the frames have run timeout of
    /// the game's time (more than that of the clock on a machine too slow for 30 frames a second).</summary>
    public static void RunFrames(Func<bool> until, TimeSpan timeout)
    {
        Stopwatch clock = Stopwatch.StartNew();
        TimeSpan next = TimeSpan.Zero;
        while (!EngineHost.QuitRequested && !until() && next < timeout)
        {
            EngineHost.Frame(FRAME_SECONDS);
            next += TimeSpan.FromSeconds(FRAME_SECONDS);
            TimeSpan wait = next - clock.Elapsed;
            if (wait > TimeSpan.Zero)
                Thread.Sleep(wait);
        }
    }
}

public static class Program
{
    public static int Main(string[] args)
    {
        string dataPath = Path.Combine(Path.GetTempPath(), "slots-game");
        int tournamentMinutes = 0;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--data")
                dataPath = Path.GetFullPath(args[i + 1]);
            else if (args[i] == "--deeplink")
                EngineHost.LaunchUri = args[i + 1];   // as Android hands the app the URI it was opened with
            else if (args[i] == "--network")
                NimbleBridge_Network.Wifi = args[i + 1] != "carrier";   // the device on Wi-Fi or on carrier data
            else if (args[i] == "--free-space-mb")
                EngineHost.FreeSpaceMegabytes = int.Parse(args[i + 1]);   // the device's free storage
            else if (args[i] == "--tournament-minutes")
                tournamentMinutes = int.Parse(args[i + 1]);   // the server stand-in's tournament length
            else if (args[i] == "--store-item")   // <sku>=<price>: what the device's app store sells (in USD)
                NimbleBridge_MTX.StoreItems.Add(new NimbleBridge_MTXCatalogItem(args[i + 1].Split('=')[0],
                    float.Parse(args[i + 1].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture), "USD", NimbleBridge_MTXCatalogItem.Type.CONSUMABLE));

        GameServer.Server server = GameHost.CreateServer(GameServer.Server.DEFAULT_PORT, GameHost.FindRoot());
        if (tournamentMinutes > 0)
            server.TournamentLength = TimeSpan.FromMinutes(tournamentMinutes);
        server.StateFile = Path.Combine(dataPath, "server-players.json");   // the server keeps its players across restarts
        server.Start();
        Console.WriteLine("Game server stand-in on " + server.BaseUrl + ", data in " + dataPath);

        GameHost.LoadScenes(dataPath);
        // The scene's performance overlay, which the automation server's metric requests read; no code creates it.
        new GameObject("GameMetrics").AddComponent<GameMetricsManager>();
        GameHost.RunFrames(() => false, TimeSpan.MaxValue);
        server.Stop();
        return 0;
    }
}
