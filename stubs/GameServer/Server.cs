// Stands in for the game's server (REST API, config CDN and asset-pack CDN) on loopback, for Host and tests.
// Answers the endpoints of Slingshot.Game.InitRestServiceCommand with the bodies and content types the client parses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using calvetra.cascade.jackpot;
using calvetra.cascade.msafe;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;
using calvetra.cascade.proto.wallet;
using calvetra.cascade.save.change;
using calvetra.cascade.tournaments.entity;
using calvetra.velvet.auth;
using calvetra.velvet.save.change;

namespace GameServer
{
    public partial class PlayerState
    {
        public string tntId, anonymousSecret, code, sessionToken;
        public long coins, diamonds;
        public uint level = 1;
        public ulong xpPoints;
        public int saveRevision;
        public readonly HashSet<uint> seenFlags = new HashSet<uint>();
        public AgeCheck ageCheck;
        public UserRating userRating;
    }

    public partial class Server
    {
        public const int DEFAULT_PORT = 8642;
        const string PROTO = "application/x-protobuf";
        const string JSON = "application/json; charset=utf-8";
        const string TEXT = "text/plain; charset=utf-8";
        const string BINARY = "application/octet-stream";

        public long StartingCoins = 250000;
        public long StartingDiamonds = 10;
        public readonly Dictionary<string, PlayerState> Players = new Dictionary<string, PlayerState>();
        readonly Dictionary<string, int> _requests = new Dictionary<string, int>();

        readonly int _port;
        readonly ContentStore _content;
        readonly object _lock = new object();
        HttpListener _listener;
        int _nextId = 1000;
        /// <summary>The file the players, their links and tokens, the jackpot winners and the last id are kept in: read at Start, written
        /// after each REST request; null keeps them in memory only.</summary>
        public string StateFile;

        class KeptState
        {
            public Dictionary<string, PlayerState> Players;
            public Dictionary<string, string> Links, ExternalTokens, JackpotWinners;
            public int NextId;
            public bool JackpotEnded;
        }

        /// <summary>The kept state over the server's own collections (filled in place when read back).</summary>
        KeptState Kept()
        {
            return new KeptState { Players = Players, Links = Links, ExternalTokens = ExternalTokens, JackpotWinners = JackpotWinners, NextId = _nextId, JackpotEnded = _jackpotEnded };
        }

        public Server(int port, string configsDirectory, string packsDirectory)
        {
            _port = port;
            _content = new ContentStore(configsDirectory, packsDirectory, Path.Combine(AppContext.BaseDirectory, "GameServerData"));
        }

        public int Port { get { return _port; } }
        public string BaseUrl { get { return "http://127.0.0.1:" + _port + "/"; } }

        public void Start()
        {
            if (StateFile != null && File.Exists(StateFile))
            {
                KeptState kept = Kept();
                Newtonsoft.Json.JsonConvert.PopulateObject(File.ReadAllText(StateFile), kept);
                _nextId = kept.NextId;
                _jackpotEnded = kept.JackpotEnded;
            }
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "GameServer" }.Start();
        }

        public void Stop()
        {
            if (_listener == null)
                return;
            _listener.Close();
            _listener = null;
        }

        /// <summary>The player a session token belongs to, or null.</summary>
        public PlayerState PlayerBySession(string token)
        {
            lock (_lock)
            {
                foreach (PlayerState p in Players.Values)
                    if (token != null && p.sessionToken == token)
                        return p;
            }
            return null;
        }

        /// <summary>How many requests for this path (e.g. "/config/nav.pb") arrived.</summary>
        public int Requests(string path)
        {
            lock (_requests)
            {
                int count;
                _requests.TryGetValue(path, out count);
                return count;
            }
        }

        void Listen()
        {
            HttpListener listener = _listener;
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            lock (_requests)
            {
                int count;
                _requests.TryGetValue(ctx.Request.Url.AbsolutePath, out count);
                _requests[ctx.Request.Url.AbsolutePath] = count + 1;
            }
            try
            {
                ctx.Response.Headers["x-velvet-date"] = DateTime.UtcNow.ToString("R");
                Route(ctx, ctx.Request.Url.AbsolutePath.TrimEnd('/'));
                if (StateFile != null && ctx.Request.Url.AbsolutePath.StartsWith("/rest/"))
                    lock (_lock)
                    {
                        File.WriteAllText(StateFile + ".new", Newtonsoft.Json.JsonConvert.SerializeObject(Kept()));
                        File.Move(StateFile + ".new", StateFile, true);
                    }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameServer: " + ctx.Request.Url + ": " + e);
                try { Send(ctx, 400, TEXT, Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
            }
        }

        void Route(HttpListenerContext ctx, string path)
        {
            HttpListenerRequest req = ctx.Request;
            if (path.StartsWith("/config/"))
            {
                byte[] config = _content.GetConfigBytes(path.Substring("/config/".Length));
                if (config == null) Send(ctx, 404, TEXT, Encoding.UTF8.GetBytes("no such config"));
                else Send(ctx, 200, BINARY, config);
                return;
            }
            if (path.StartsWith("/assets/"))
            {
                byte[] pack = _content.GetPackBytes(path.Substring("/assets/".Length));
                if (pack == null) Send(ctx, 404, TEXT, Encoding.UTF8.GetBytes("no such pack"));
                else Send(ctx, 200, BINARY, pack);
                return;
            }
            if (AccountRoute(ctx, path))
                return;
            switch (path.Replace("//", "/"))
            {
                case "/rest/synergy/identity":
                    Json(ctx, "{\"uid\":\"" + Hash(req.QueryString["android_id"] ?? "device") + "\"}");
                    return;
                case "/rest/bootstrap":
                    Proto(ctx, Bootstrap());
                    return;
                case "/rest/dlc/index":
                    Json(ctx, "{\"index\":" + _content.DlcVersion + ",\"contentBranch\":\"main\"}");
                    return;
                case "/rest/dlc":
                    Json(ctx, _content.DlcIndexJson());
                    return;
                case "/rest/configuration":
                    Json(ctx, _content.ConfigIndexJson);
                    return;
                case "/rest/oauth/anonymous/cascade":
                    AnonymousOAuth(ctx);
                    return;
                case "/rest/auth/auth":
                    Authorize(ctx);
                    return;
                case "/rest/analytics/log":
                case "/rest/logs":
                    Text(ctx, 200, "OK");
                    return;
                case "/rest/push-notification/push": Push(ctx); return;
                case "/rest/version": Version(ctx); return;
                case "/rest/lobby/v2/config":
                    Proto(ctx, _content.ServerData("lobby_v2_config", typeof(Config)));
                    return;
                case "/rest/jackpots/all":
                case "/rest/jackpots/id":
                    JackpotsEndpoint(ctx, path);
                    return;
                case "/rest/ipn/config": IpnConfig(ctx); return;
                case "/rest/jackpots/cheat/iwin": JackpotIWin(ctx); return;
                case "/rest/promotions/get":
                case "/rest/boosters/get":
                case "/rest/catalog/v2":
                case "/rest/tournaments/all":
                case "/rest/tournaments/user":
                case "/rest/playerstats/msafe":
                case "/rest/receipt":
                case "/rest/boosters/purchase":
                case "/rest/boosters/unpack":
                    Economy(ctx, path);
                    return;
            }
            if (path != "/rest/playerstats/get" && path != "/rest/save" && path != "/rest/session")
            {
                Text(ctx, 404, "unknown endpoint");
                return;
            }
            // These need a session.
            PlayerState player = PlayerBySession(req.Headers["x-velvet-session"]);
            if (player == null)
                Text(ctx, 401, "no session");
            else if (path == "/rest/playerstats/get")
                Proto(ctx, Stats(player));
            else if (path == "/rest/save")
                Save(ctx, player);
            else
                Text(ctx, 200, "OK");
        }

        /// <summary>Data/bootstrap.json with the config and asset base URLs pointing at this server.</summary>
        BootStrapConfig Bootstrap()
        {
            BootStrapConfig config = (BootStrapConfig)_content.ServerData("bootstrap", typeof(BootStrapConfig));
            config.asset_config = new AssetConfig { client_asset_base_url = BaseUrl + "assets/", server_asset_base_url = BaseUrl + "assets/" };
            config.config_settings = new ConfigSettings { config_base_url = BaseUrl + "config/" };
            return config;
        }

        void AnonymousOAuth(HttpListenerContext ctx)
        {
            string secret = ctx.Request.Headers["tnt-secret-token"];
            PlayerState player = null;
            lock (_lock)
            {
                foreach (PlayerState p in Players.Values)
                    if (!string.IsNullOrEmpty(secret) && p.anonymousSecret == secret)
                        player = p;
                if (player == null)
                {
                    player = new PlayerState { tntId = (++_nextId).ToString(), anonymousSecret = Guid.NewGuid().ToString("N"), coins = StartingCoins, diamonds = StartingDiamonds };
                    Players[player.tntId] = player;
                }
                player.code = Guid.NewGuid().ToString("N");
            }
            Json(ctx, "{\"tntId\":\"" + player.tntId + "\",\"anonymousSecret\":\"" + player.anonymousSecret + "\",\"code\":\"" + player.code + "\"}");
        }

        void Authorize(HttpListenerContext ctx)
        {
            AuthRequest request = (AuthRequest)Read(ctx, typeof(AuthRequest));
            PlayerState player;
            lock (_lock)
            {
                Players.TryGetValue(request.tntId, out player);
                if (player == null || player.code == null || player.code != request.accessCode)
                {
                    Text(ctx, 400, "bad access code");
                    return;
                }
                player.code = null;
                player.sessionToken = Guid.NewGuid().ToString("N");
            }
            Proto(ctx, new AuthResponse { sessionToken = player.sessionToken, tokenExpiry = 24 });
        }

        PlayerStats Stats(PlayerState player)
        {
            PlayerStats stats = new PlayerStats();
            lock (_lock)
            {
                stats.id = player.tntId;
                stats.xp = new XP { level = player.level, points = player.xpPoints };
                stats.saveRevision = player.saveRevision;
                stats.ageCheck = player.ageCheck;
                stats.userRating = player.userRating;
                foreach (KeyValuePair<string, List<string>> suite in _content.Suites())
                {
                    if (!SuiteUnlocked(player, suite.Key))
                        continue;
                    SuiteProgress progress = new SuiteProgress { id = suite.Key };
                    foreach (string slot in suite.Value)
                        if (SlotUnlocked(player, slot))
                            progress.slots.Add(new SlotMachine { slotId = slot });
                    MachineStats(player, progress, stats);
                    stats.suiteProgress.Add(progress);
                }
                foreach (uint flag in player.seenFlags)
                    stats.firstTimeFlags.Add(new FirstTimeFlag { ft_enum = flag, has_seen = true });
                stats.wallet = new Wallet();
                stats.wallet.currencies.Add(new Currency { currencyType = "COINS", balance = player.coins });
                stats.wallet.currencies.Add(new Currency { currencyType = "DIAMONDS", balance = player.diamonds });
                EconomyStats(player, stats);
            }
            return stats;
        }

        /// <summary>
        /// Applies a change list's coin, diamond and xp deltas, first-time flags and age check when its revision is the player's; a resend of the
        /// last applied revision is answered without applying it again; any other revision is a conflict (409).
        /// </summary>
        void Save(HttpListenerContext ctx, PlayerState player)
        {
            ChangeList list = (ChangeList)Read(ctx, typeof(ChangeList));
            lock (_lock)
            {
                if (list.revision == player.saveRevision - 1)
                {
                    Proto(ctx, JackpotList(null));
                    return;
                }
                if (list.revision != player.saveRevision)
                {
                    Text(ctx, 409, "revision " + list.revision + " expected " + player.saveRevision);
                    return;
                }
                Changes changes = list.changes == null ? new Changes() : (Changes)new MSlotsProtoSerializer().Deserialize(new MemoryStream(list.changes), null, typeof(Changes));
                foreach (Change change in changes.changes)
                {
                    Apply(player, change);
                    ApplyEconomy(player, change);
                    ApplyMachine(player, change);
                    ApplyBonus(player, change);
                    ApplyJackpot(player, change);
                }
                player.saveRevision++;
            }
            Proto(ctx, JackpotList(null));
        }

        static void Apply(PlayerState player, Change change)
        {
            if (change.spin_change != null)
                ApplyAwards(player, change.spin_change.awards);
            if (change.collect_bonus_change != null)
                ApplyAwards(player, change.collect_bonus_change.award);
            if (change.award_user_change != null)
                ApplyAwards(player, change.award_user_change.awards);
            if (change.lobby_view_reward_change != null)
                ApplyAwards(player, change.lobby_view_reward_change.awards);
            if (change.level_up_change != null)
            {
                if (change.level_up_change.xp != null)
                {
                    player.level = change.level_up_change.xp.level;
                    player.xpPoints = change.level_up_change.xp.points;
                }
                player.coins += change.level_up_change.coinsToAward;
                player.diamonds += change.level_up_change.diamondsToAward;
            }
            if (change.age_check_change != null)
                player.ageCheck = new AgeCheck { age = change.age_check_change.age, timestamp = change.age_check_change.timestamp };
            if (change.user_rating_change != null)
            {
                UserRatingChange r = change.user_rating_change;
                player.userRating = new UserRating { is_rated = r.is_rated, app_version = r.app_version, timestamp = r.timestamp };
                if (r.is_likedSpecified)
                    player.userRating.is_liked = r.is_liked;
            }
            if (change.firsttime_seen_change != null)
                player.seenFlags.UnionWith(change.firsttime_seen_change.newly_seen);
            if (change.debug_give_coins_change != null)
                player.coins += change.debug_give_coins_change.amount;
            if (change.debug_give_xp_change != null)
                player.xpPoints = (ulong)Math.Max(0L, (long)player.xpPoints + change.debug_give_xp_change.amount);
            if (change.debug_give_premium_currency_change != null)
                player.diamonds += change.debug_give_premium_currency_change.amount;
        }

        static void ApplyAwards(PlayerState player, List<calvetra.cascade.award.Award> awards)
        {
            foreach (calvetra.cascade.award.Award award in awards)
            {
                double value;
                if (!double.TryParse(award.value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                    continue;
                switch (award.name.ToLowerInvariant())
                {
                    case "coins": player.coins += (long)value; break;
                    case "diamonds": player.diamonds += (long)value; break;
                    case "xp": player.xpPoints = (ulong)Math.Max(0D, player.xpPoints + value); break;
                }
            }
        }

        static object Read(HttpListenerContext ctx, Type type)
        {
            MemoryStream body = new MemoryStream();
            ctx.Request.InputStream.CopyTo(body);
            body.Position = 0;
            return new MSlotsProtoSerializer().Deserialize(body, null, type);
        }

        static string Hash(string value)
        {
            return ((uint)value.GetHashCode()).ToString();
        }

        static void Proto(HttpListenerContext ctx, object message)
        {
            MemoryStream stream = new MemoryStream();
            new MSlotsProtoSerializer().Serialize(stream, message);
            Send(ctx, 200, PROTO, stream.ToArray());
        }

        static void Json(HttpListenerContext ctx, string json)
        {
            Send(ctx, 200, JSON, Encoding.UTF8.GetBytes(json));
        }

        static void Text(HttpListenerContext ctx, int status, string text)
        {
            Send(ctx, status, TEXT, Encoding.UTF8.GetBytes(text));
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
