using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Lanmefen.Util;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using Slingshot.Save;
using Slingshot.Social;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Game.Tests.Account
{
	/// <summary>
	/// The part of BootstrapContext the account jobs run in: the same singletons and command keys on
	/// a context of the StrangeIoC stand-in, a data folder of its own, and the REST endpoint table of
	/// InitRestServiceCommand pointed at a loopback listener whose replies the test sets per path.
	/// </summary>
	public sealed class AccountContext : MVCSContext, IDisposable
	{
		public readonly List<string> dispatched = new List<string>();
		public readonly Dictionary<string, Func<HttpListenerRequest, (int status, string type, byte[] body)>> replies = new Dictionary<string, Func<HttpListenerRequest, (int, string, byte[])>>();
		public readonly List<string> requested = new List<string>();
		HttpListener _listener;

		public AccountContext() : base(NewView())
		{
		}

		/// <summary>
		/// Runs as the base constructor's argument, so the fresh data folder exists before any
		/// base-class code runs. Each context gets its own random folder, so tests share no saved
		/// files.
		/// </summary>
		static MonoBehaviour NewView()
		{
			EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "account-" + Path.GetRandomFileName());
			Directory.CreateDirectory(EngineHost.DataPath);
			return new GameObject("AccountContext").AddComponent<ContextView>();
		}

		/// <summary>Build-config keys as Resources/Config/build-config has them.</summary>
		public static Dictionary<string, string> BuildProperties()
		{
			Dictionary<string, string> properties = new Dictionary<string, string>();
			// Splits at the first '=' only, so a value may hold more; lines without '=' are
			// skipped and a later key wins. Trim drops any '\r'. Example: "a.b = x=y\r" gives key
			// "a.b", value "x=y".
			foreach (string line in Resources.Load<TextAsset>("Config/build-config").text.Split('\n'))
				if (line.Contains("="))
					properties[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
			return properties;
		}

		protected override void mapBindings()
		{
			BuildConfigModel buildConfig = new BuildConfigModel();
			Dictionary<string, string> properties = BuildProperties();
			properties["gcm.sender.id"] = "0";   // no push registration (no scene objects here) unless a test sets its own
			buildConfig.init(properties);
			// As BootstrapContext.injectSingletons binds them.
			injectionBinder.Bind<BuildConfigModel>().ToValue(buildConfig);
			Slingshot.Game.Game game = new Slingshot.Game.Game(new Point(512f, 384f), new Point(0.5f, 0.5f));
			injectionBinder.Bind<IGame>().ToValue(game);
			injectionBinder.Bind<TntId>().ToSingleton();
			injectionBinder.Bind<AnonAuthSecret>().ToSingleton();
			injectionBinder.Bind<SessionTokenPersistence>().ToSingleton();
			injectionBinder.Bind<AuthPersistentExternalLoginFlags>().ToSingleton();
			injectionBinder.Bind<CascadeFilePaths>().ToValue(new CascadeFilePaths());
			injectionBinder.Bind<SaveService>().ToSingleton();
			injectionBinder.Bind<SaveDeltaHelper>().ToSingleton();
			injectionBinder.Bind<BasePlayerModel>().ToSingleton();
			injectionBinder.Bind<BoostersModel>().ToSingleton();
			injectionBinder.Bind<PromotionsModel>().ToSingleton();
			injectionBinder.Bind<RideModel>().ToSingleton();
			injectionBinder.Bind<JackpotManager>().ToSingleton();
			injectionBinder.Bind<PlayerStatsModel>().ToSingleton();
			injectionBinder.Bind<CascadeConfigModel>().ToSingleton();
			injectionBinder.Bind<FirstTimeConfigModel>().ToSingleton();
			injectionBinder.Bind<JackpotsModel>().ToSingleton();
			injectionBinder.Bind<KillSwitchService>().ToSingleton();
			injectionBinder.Bind<DeviceIdService>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.PushNotification.PushService>().ToSingleton();
			injectionBinder.Bind<AnalyticsService>().ToSingleton();
			injectionBinder.Bind<ErrorHandlingService>().ToSingleton();
			injectionBinder.Bind<NetworkCheckManager>().ToSingleton();
			injectionBinder.Bind<LoadingWatchdog>().ToSingleton();
			injectionBinder.Bind<OptionsModel>().ToSingleton();
			injectionBinder.Bind<DevicePlatformService>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.ErrorReportingService>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.SynergyIdentity>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.GameServerCommandQueue>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.AndroidAdvertisingId>().ToSingleton();
			injectionBinder.Bind<Slingshot.Display.MainViewManager>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.MTXService>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.ActionsQueueManager>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.GatchaPackUnpackManager>().ToSingleton();
			injectionBinder.Bind<Slingshot.Game.PendingReceiptsModel>().ToSingleton();
			injectionBinder.Bind<ConfigService>().To<ProtobufConfigService>().ToSingleton();
			injectionBinder.Bind<LocalNotificationModel>().ToSingleton();
			injectionBinder.Bind<LocalNotificationManager>().ToSingleton();
			injectionBinder.Bind<ILocalNotification>().To<LocalNotificationAndroid>().ToSingleton();
			injectionBinder.Bind<LoginModel>().ToSingleton();
			injectionBinder.Bind<AuthService>().ToSingleton();
			injectionBinder.Bind<DeepLinkService>().ToSingleton();
			// The display tree the loading overlay sits in (InitDisplayTreeCommand's MainViewManager).
			new GameObject("MainViewManager").AddComponent<RectTransform>();
			new Slingshot.Display.FontsManager().loadFontDirectory();
			// Once drops the binding after this first dispatch.
			commandBinder.Bind("DispatchLocalizationCommand").To<InjectLocalizationCommand>().Once();
			dispatcher.Dispatch("DispatchLocalizationCommand");
			// The font the fonts pack gives the "default" indirection.
			Slingshot.Display.FontsManager.current.getIndirectionDictionary("default").font = new Font("default");
			commandBinder.Bind("FacebookSetupCommand").To<FacebookSetupCommand>();
			dispatcher.Dispatch("FacebookSetupCommand");
			// No Graph API calls (graph.facebook.com) from the tests.
			foreach (string graph in new[] { "FacebookEvents_FacebookGetNodeDataRequest", "FacebookEvents_GetPlayerDataRequest", "FacebookEvents_FacebookGetScoresRequest", "FacebookEvents_FacebookSetScoreRequest" })
				commandBinder.Unbind(graph);
		}

		/// <summary>Records each event of these keys as it is dispatched.</summary>
		public void Record(params string[] keys)
		{
			foreach (string key in keys)
				dispatcher.AddListener(key, (IEvent e) => dispatched.Add(key));
		}

		public static int FreePort()
		{
			// Port 0 makes the OS pick a free loopback port; it is released at once, so the caller
			// binds it again itself.
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>InitRestServiceCommand's table with every endpoint moved onto url.</summary>
		public void UseServer(string url)
		{
			commandBinder.Bind("InitRestServiceCommand").To<InitRestServiceCommand>();
			dispatcher.Dispatch("InitRestServiceCommand");
			foreach (RESTEndpointDescription endpoint in Get<RESTServiceManager>().serviceModel.restEndpointMap.Values)
			{
				// Both base URLs are replaced, so endpoints on the game server and on the auth
				// host all move onto url.
				endpoint.url = endpoint.url.Replace(ServerEnvironment.currentEnvironment.serverUrl, url).Replace(ServerEnvironment.currentEnvironment.tntAuthUrl, url);
				endpoint.baseUrl = endpoint.url;
			}
		}

		/// <summary>The endpoints moved onto a loopback listener answering from replies.</summary>
		public void StartServer()
		{
			// HttpListener prefixes must end in '/'.
			string url = "http://127.0.0.1:" + FreePort() + "/";
			UseServer(url);
			_listener = new HttpListener();
			_listener.Prefixes.Add(url);
			_listener.Start();
			Task.Run(() =>
			{
				while (_listener.IsListening)
				{
					HttpListenerContext ctx;
					// GetContext throws once Dispose closes the listener, which ends this loop.
					try { ctx = _listener.GetContext(); } catch (Exception) { return; }
					// Replies are keyed by this form: "//" collapsed and any trailing '/' dropped,
					// so "/api//save/" becomes "/api/save".
					string path = ctx.Request.Url.AbsolutePath.Replace("//", "/").TrimEnd('/');
					// Locked because the test thread reads requested while this loop writes it.
					lock (requested) requested.Add(path);
					Func<HttpListenerRequest, (int status, string type, byte[] body)> reply;
					(int status, string type, byte[] body) answer = replies.TryGetValue(path, out reply) ? reply(ctx.Request) : (404, "text/plain; charset=utf-8", new byte[0]);
					ctx.Response.StatusCode = answer.status;
					ctx.Response.ContentType = answer.type;
					ctx.Response.ContentLength64 = answer.body.Length;
					ctx.Response.OutputStream.Write(answer.body, 0, answer.body.Length);
					ctx.Response.Close();
				}
			});
		}

		public static (int, string, byte[]) Proto(object message)
		{
			MemoryStream stream = new MemoryStream();
			new MSlotsProtoSerializer().Serialize(stream, message);
			return (200, "application/x-protobuf", stream.ToArray());
		}

		public static (int, string, byte[]) Text(int status, string type, string text)
		{
			// Example: Text(500, "text/plain", "x") gives (500, "text/plain; charset=utf-8", one
			// byte).
			return (status, type + "; charset=utf-8", System.Text.Encoding.UTF8.GetBytes(text));
		}

		/// <summary>Runs frames (and so Loom's main-thread queue) until done or 10 s.</summary>
		public bool RunUntil(Func<bool> done)
		{
			// Gives up after 10 s; the final done() tells the caller whether it finished or timed
			// out.
			DateTime end = DateTime.UtcNow.AddSeconds(10);
			while (!done() && DateTime.UtcNow < end)
			{
				// Each pass steps the engine by 50 ms, then runs work queued for the main thread,
				// so callbacks from background threads land on the test thread.
				EngineHost.Frame(0.05f);
				Loom.InternalUpdate();
				System.Threading.Thread.Sleep(5);
			}
			return done();
		}

		public T Get<T>()
		{
			return injectionBinder.GetInstance<T>();
		}

		/// <summary>
		/// Static state outlives the context: the listener is closed first to stop the server loop,
		/// then the pending REST commands and the Facebook login are cleared so the next test
		/// starts empty.
		/// </summary>
		public void Dispose()
		{
			if (_listener != null)
				_listener.Close();
			RestServiceCommand._currentCommands.Clear();
			FB.TestLogIn(null);
			OnRemove();
			EngineHost.Reset();
		}
	}
}
