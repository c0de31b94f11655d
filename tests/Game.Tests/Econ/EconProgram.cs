// The program started in-process for the store jobs: the game-server stand-in on a free loopback port, scenes 0 and 1
// and the player loop, up to the lobby; the context's own bindings are read through the SlotsBootstrap's context.
#if HOST_START
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Save;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Game.Tests.Econ
{
	public class EconProgram : IDisposable
	{
		public readonly string data = Path.Combine(Path.GetTempPath(), "econ-test-" + Guid.NewGuid().ToString("N"));
		public GameServer.Server server;
		readonly string[] _localUrls;

		public EconProgram()
		{
			int port = FreePort();
			// The build-config's "local" environment names the stand-in's default port; these tests take another.
			_localUrls = LocalUrls("http://127.0.0.1:" + port + "/", "http://127.0.0.1:" + port + "/");
			server = GameHost.CreateServer(port, GameHost.FindRoot());
			server.Start();
			Game.Tests.Start.NewProcess.ReturningPlayer(server, data);
			Start();
		}

		/// <summary>Starts the program on the data folder (again after Stop: a restart) and runs it to the lobby.</summary>
		public void Start()
		{
			// A start is a new process: the program's static state of an earlier start in this test run is gone.
			Game.Tests.Start.NewProcess.Begin();
			GameHost.LoadScenes(data);
			EngineHost.IsDebugBuild = false;   // no automation server on its fixed port
			RunUntil(() => Find("container_slot") != null && Find("txt_Currency_Primary") != null && Get<MTXService>().isCatalogReady, 120);
		}

		public void Stop()
		{
			// The next start is not a new process here: the save timer (a System.Timers timer) would outlive this start's
			// objects and write its batch into the data folder the next start reads. It ends with the start, as with its process.
			((TimerPlus)typeof(SaveService).GetField("_saveIntervalTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<SaveService>()))?.stop();
			EngineHost.Reset();
		}

		public bool RunUntil(Func<bool> until, int seconds)
		{
			GameHost.RunFrames(until, TimeSpan.FromSeconds(seconds));
			return until();
		}

		public static Transform Find(string name)
		{
			return Resources.FindObjectsOfTypeAll<Transform>().FirstOrDefault(t => t.name == name);
		}

		public T Get<T>()
		{
			MVCSContext context = (MVCSContext)UnityEngine.Object.FindObjectOfType<SlotsBootstrap>().context;
			return context.injectionBinder.GetInstance<T>();
		}

		public IEventDispatcher dispatcher
		{
			get { return (IEventDispatcher)((MVCSContext)UnityEngine.Object.FindObjectOfType<SlotsBootstrap>().context).dispatcher; }
		}

		public GameServer.PlayerState player
		{
			get { return server.Players.Values.Single(); }
		}

		/// <summary>The dictionary an event carries (dispatched bare or in a DataEvent).</summary>
		public static System.Collections.Generic.Dictionary<string, object> Data(IEvent e)
		{
			object data = e.data is IEvent ? ((IEvent)e.data).data : e.data;
			return (System.Collections.Generic.Dictionary<string, object>)data;
		}

		/// <summary>Points the "local" environment at these server and auth URLs; gives back the ones it had.</summary>
		static string[] LocalUrls(string serverUrl, string authUrl)
		{
			string[] was = { ServerEnvironment.LOCAL.serverUrl, ServerEnvironment.LOCAL.tntAuthUrl };
			typeof(ServerEnvironment).GetField("_serverUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ServerEnvironment.LOCAL, serverUrl);
			typeof(ServerEnvironment).GetField("_tntAuthUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ServerEnvironment.LOCAL, authUrl);
			return was;
		}

		static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			NimbleBridge_MTX.PurchasesPaid = false;
			NimbleBridge_MTX.StoreItems.Clear();
			server.Stop();
			EngineHost.Reset();
			LocalUrls(_localUrls[0], _localUrls[1]);
		}
	}
}
#endif
