// Stands in for the game server's progressive jackpot (rest/jackpots/all, rest/jackpots/id and the list every
// rest/save answers with): one jackpot on slot1, qualifying from slot1's bet of 1 coin (100 hundredths). The player
// the cheat names its winner (Debug.cs, JackpotWinners) is sent in jackpotWinner; that player's
// JackpotAcknowledgementChange ends the jackpot. The win itself arrives as the coins of the same save's spin change
// (the client's evaluator pays the pool as the jackpot combination's award).
using System;
using System.Net;
using calvetra.cascade.jackpot;
using calvetra.cascade.save.change;

namespace GameServer
{
    public partial class Server
    {
        const string JackpotId = "pj1";
        const ulong JackpotPool = 1000000;
        readonly ulong _jackpotStart = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        bool _jackpotEnded;

        /// <summary>The running jackpot (for rest/jackpots/id only when the id is its), with its winner once declared.</summary>
        Jackpots JackpotList(string onlyId)
        {
            Jackpots list = new Jackpots();
            lock (_lock)
            {
                if (_jackpotEnded || (onlyId != null && onlyId != JackpotId))
                    return list;
                Jackpots.Jackpot jackpot = new Jackpots.Jackpot { id = JackpotId, name = "jackpot", minQualifyingBet = 100, betContribution = 0.01,
                    minTickerIncrementRate = 1, startTime = _jackpotStart, poolSize = JackpotPool, totalPlayers = (uint)Players.Count, tickerIncrementSize = 1 };
                jackpot.slots.Add("slot1");
                string winner;
                if (JackpotWinners.TryGetValue(JackpotId, out winner))
                    jackpot.jackpotWinner = new Jackpots.JackpotWinner { tntId = winner,
                        notificationExpirationTime = (ulong)DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds() };
                list.jackpot.Add(jackpot);
            }
            return list;
        }

        void JackpotsEndpoint(HttpListenerContext ctx, string path)
        {
            Proto(ctx, JackpotList(path == "/rest/jackpots/id" ? ctx.Request.QueryString["jackpotId"] ?? string.Empty : null));
        }

        /// <summary>The declared winner's acknowledgement ends the jackpot.</summary>
        void ApplyJackpot(PlayerState player, Change change)
        {
            JackpotAcknowledgementChange ack = change.jackpot_acknowledgement_change;
            string winner;
            if (ack != null && ack.jackpotId == JackpotId && JackpotWinners.TryGetValue(ack.jackpotId, out winner) && winner == player.tntId)
                _jackpotEnded = true;
        }
    }
}
