// Stands in for the game server's debug endpoints, which development builds' cheat menu calls:
// rest/jackpots/cheat/iwin ends a jackpot and names the caller its winner. (The DebugGive*Changes
// of the cheats arrive in rest/save and are applied there.)
using System.Collections.Generic;
using System.Net;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Jackpot id to the tntId of the player the cheat declared its winner.</summary>
        public readonly Dictionary<string, string> JackpotWinners = new Dictionary<string, string>();

        void JackpotIWin(HttpListenerContext ctx)
        {
            PlayerState player = PlayerBySession(ctx.Request.Headers["x-velvet-session"]);
            if (player == null)
            {
                Text(ctx, 401, "no session");
                return;
            }
            lock (_lock)
                JackpotWinners[ctx.Request.QueryString["jackpotId"] ?? string.Empty] = player.tntId;
            Text(ctx, 200, "OK");
        }
    }
}
