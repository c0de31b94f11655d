// Stands in for the game server's account endpoints: TnT OAuth by Facebook/Google token, account links (v2),
// the client version check, the incentivised push (IPN) config and push sends.
using System;
using System.Collections.Generic;
using System.Net;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;
using calvetra.velvet.link;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>What rest/version answers: null = current (201), true = forced update, false = optional (410 with {"force-upgrade"});
        /// unset here, Data/version.json's "force-upgrade" (read at each request) decides.</summary>
        public bool? UpdateRequired;
        /// <summary>The external account ("facebook:&lt;id&gt;", "googleplus:&lt;id&gt;") each access token signs in as.</summary>
        public readonly Dictionary<string, string> ExternalTokens = new Dictionary<string, string>();
        /// <summary>Linked external account ("facebook:&lt;id&gt;") → tntId.</summary>
        public readonly Dictionary<string, string> Links = new Dictionary<string, string>();
        /// <summary>Form bodies of the push notifications the client asked to send.</summary>
        public readonly List<string> Pushes = new List<string>();

        /// <summary>Account paths that carry ids in the path; false when the path is not one of them.</summary>
        bool AccountRoute(HttpListenerContext ctx, string path)
        {
            string[] parts = path.Replace("//", "/").Split('/');
            // /rest/oauth/<network>/<token>/cascade
            if (parts.Length == 6 && parts[2] == "oauth" && parts[3] != "anonymous")
                ExternalOAuth(ctx, parts[3], parts[4]);
            // /rest/link/v2/get
            else if (parts.Length == 5 && parts[2] == "link" && parts[4] == "get")
                GetLink(ctx);
            // /rest/link/v2/<network>/<tntId>?externalId=
            else if (parts.Length == 6 && parts[2] == "link" && parts[3] == "v2")
                CreateLink(ctx, parts[4], parts[5]);
            else
                return false;
            return true;
        }

        static string Network(AccountLinkDefinition.Network network)
        {
            return network == AccountLinkDefinition.Network.GOOGLE_PLAY ? "googleplus" : "facebook";
        }

        /// <summary>A token of an account linked to a player signs that player in; a new account gets a new player linked to it.</summary>
        void ExternalOAuth(HttpListenerContext ctx, string network, string token)
        {
            PlayerState player = null;
            lock (_lock)
            {
                string account, tntId;
                if (!ExternalTokens.TryGetValue(token, out account) || !account.StartsWith(network + ":"))
                {
                    Text(ctx, 401, "unknown " + network + " token");
                    return;
                }
                if (Links.TryGetValue(account, out tntId))
                    Players.TryGetValue(tntId, out player);
                if (player == null)
                {
                    player = new PlayerState { tntId = (++_nextId).ToString(), coins = StartingCoins, diamonds = StartingDiamonds };
                    Players[player.tntId] = player;
                    Links[account] = player.tntId;
                }
                player.code = Guid.NewGuid().ToString("N");
            }
            Json(ctx, "{\"tntId\":\"" + player.tntId + "\",\"code\":\"" + player.code + "\"}");
        }

        /// <summary>The links of the asked-for accounts, and the session player's own links on their networks.</summary>
        void GetLink(HttpListenerContext ctx)
        {
            AccountLinkDefinitions asked = (AccountLinkDefinitions)Read(ctx, typeof(AccountLinkDefinitions));
            PlayerState player = PlayerBySession(ctx.Request.Headers["x-velvet-session"]);
            if (player == null)
            {
                Text(ctx, 401, "no session");
                return;
            }
            AccountLinkDefinitions answer = new AccountLinkDefinitions();
            lock (_lock)
            {
                foreach (AccountLinkDefinition link in asked.accountLinkDefinitions)
                {
                    string network = Network(link.networkName), tntId;
                    if (ctx.Request.QueryString["access_token"] != null)
                        ExternalTokens[ctx.Request.QueryString["access_token"]] = network + ":" + link.externalId;
                    AccountLinkDefinition found = new AccountLinkDefinition { externalId = link.externalId, networkName = link.networkName };
                    if (Links.TryGetValue(network + ":" + link.externalId, out tntId))
                        found.tntId = tntId;
                    answer.accountLinkDefinitions.Add(found);
                    foreach (KeyValuePair<string, string> own in Links)
                        if (own.Value == player.tntId && own.Key.StartsWith(network + ":") && own.Key != network + ":" + link.externalId)
                            answer.accountLinkDefinitions.Add(new AccountLinkDefinition { externalId = own.Key.Substring(network.Length + 1), networkName = link.networkName, tntId = own.Value });
                }
            }
            Proto(ctx, answer);
        }

        /// <summary>Links the external account to the session player; 409 when it is linked to another player.</summary>
        void CreateLink(HttpListenerContext ctx, string network, string tntId)
        {
            CreateLinkRequest request = (CreateLinkRequest)Read(ctx, typeof(CreateLinkRequest));
            PlayerState player = PlayerBySession(ctx.Request.Headers["x-velvet-session"]);
            string account = network + ":" + ctx.Request.QueryString["externalId"], linked;
            lock (_lock)
            {
                if (player == null || player.tntId != tntId)
                {
                    Text(ctx, 401, "no session for " + tntId);
                    return;
                }
                if (Links.TryGetValue(account, out linked) && linked != tntId)
                {
                    Text(ctx, 409, account + " is linked to another player");
                    return;
                }
                Links[account] = tntId;
                if (!string.IsNullOrEmpty(request.accountToken))
                    ExternalTokens[request.accountToken] = account;
            }
            Text(ctx, 200, "OK");
        }

        void Version(HttpListenerContext ctx)
        {
            bool? update = UpdateRequired ?? (bool?)Newtonsoft.Json.Linq.JObject.Parse(_content.ServerDataText("version"))["force-upgrade"];
            if (update == null)
                Text(ctx, 201, "OK");
            else
                Send(ctx, 410, JSON, System.Text.Encoding.UTF8.GetBytes("{\"force-upgrade\":\"" + (update.Value ? "true" : "false") + "\"}"));
        }

        /// <summary>Data/ipn_config.json: the client schedules each notification itself.</summary>
        void IpnConfig(HttpListenerContext ctx)
        {
            Proto(ctx, _content.ServerData("ipn_config", typeof(IncentivisedPNConfig)));
        }

        void Push(HttpListenerContext ctx)
        {
            if (ctx.Request.HttpMethod == "GET")   // what was asked to be sent, one request a line
            {
                lock (_lock)
                    Text(ctx, 200, string.Join("\n", Pushes));
                return;
            }
            using (System.IO.StreamReader reader = new System.IO.StreamReader(ctx.Request.InputStream))
                lock (_lock)
                    Pushes.Add(reader.ReadToEnd());
            Text(ctx, 200, "OK");
        }
    }
}
