// One real start (game-server stand-in on its DEFAULT_PORT, scenes 0 and 1, the player loop) up to the lobby, shared by
// the tester jobs' tests, and a client of the game's own automation server on 127.0.0.1:1337.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Slingshot.Game;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Game.Tests.Tester
{
    public class TesterStart : IDisposable
    {
        public const int AUTOMATION_PORT = 1337;
        public readonly GameServer.Server Server;
        readonly TcpClient _client;
        readonly NetworkStream _stream;

        public TesterStart()
        {
            // Ports are shared with other runs of the game on this machine: wait until they are free.
            WaitForFreePort(AUTOMATION_PORT);
            WaitForFreePort(GameServer.Server.DEFAULT_PORT);
            Server = GameHost.CreateServer(GameServer.Server.DEFAULT_PORT, GameHost.FindRoot());
            Server.Start();
            // A start is a new process: no automation server, commands in flight or store view of an earlier start.
            Game.Tests.Start.NewProcess.Begin();
            typeof(TestAutomationManager).GetField("mIsInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            string data = Path.Combine(Path.GetTempPath(), "tester-" + Guid.NewGuid().ToString("N"));
            Game.Tests.Start.NewProcess.ReturningPlayer(Server, data);
            GameHost.LoadScenes(data);
            // The scene's performance overlay object, which the metric requests read.
            new GameObject("GameMetrics").AddComponent<GameMetricsManager>();
            GameHost.RunFrames(() => Find("container_slot") != null && Find("_Buttons_BtnSlotGame") != null && Server.Players.Count == 1
                && Shown("global_HUD") != null, TimeSpan.FromSeconds(120));
            _client = new TcpClient("127.0.0.1", AUTOMATION_PORT);
            _stream = _client.GetStream();
        }

        static void WaitForFreePort(int port)
        {
            for (DateTime end = DateTime.Now.AddSeconds(180); ; Thread.Sleep(500))
            {
                try
                {
                    TcpListener probe = new TcpListener(IPAddress.Loopback, port);
                    probe.Start();
                    probe.Stop();
                    return;
                }
                catch (SocketException) when (DateTime.Now < end) { }
            }
        }

        public static Transform Find(string name)
        {
            return Resources.FindObjectsOfTypeAll<Transform>().FirstOrDefault(t => t.name == name);
        }

        /// <summary>The active object of that name (some views also stand inactive elsewhere, e.g. under main_ui).</summary>
        public static Transform Shown(string name)
        {
            return Resources.FindObjectsOfTypeAll<Transform>().FirstOrDefault(t => t.name == name && t.gameObject.activeInHierarchy);
        }

        /// <summary>What the start's context binds for that type.</summary>
        public static T Get<T>()
        {
            return ((MVCSContext)UnityEngine.Object.FindObjectOfType<SlotsBootstrap>().context).injectionBinder.GetInstance<T>();
        }

        public GameServer.PlayerState Player { get { return Server.Players[PlayerPrefs.GetString("TNTD_ID")]; } }   // the client's own player

        /// <summary>Sends one request (4-byte native-order length + UTF-8 JSON) and runs frames until its reply has come.</summary>
        public JObject Request(string type, object fields)
        {
            JObject body = JObject.FromObject(fields);
            body["Type"] = type;
            byte[] data = Encoding.UTF8.GetBytes(new JObject { [type] = body }.ToString());
            _stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
            _stream.Write(data, 0, data.Length);
            GameHost.RunFrames(() => _stream.DataAvailable, TimeSpan.FromSeconds(20));
            byte[] length = Read(4);
            return (JObject)JObject.Parse(Encoding.UTF8.GetString(Read(BitConverter.ToInt32(length, 0))))["ResponseMessage"];
        }

        byte[] Read(int count)
        {
            byte[] data = new byte[count];
            _stream.ReadTimeout = 20000;
            for (int read = 0; read < count; )
                read += _stream.Read(data, read, count - read);
            return data;
        }

        public void Dispose()
        {
            _client.Close();
            Server.Stop();
            EngineHost.Reset();
        }
    }

    [CollectionDefinition(COLLECTION, DisableParallelization = true)]
    public class TesterCollection : ICollectionFixture<TesterStart>
    {
        public const string COLLECTION = "tester start";
    }
}
