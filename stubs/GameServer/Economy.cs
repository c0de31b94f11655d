// Stands in for the game server's store and economy endpoints: store catalog, receipt verification, gacha (booster)
// packs, MSafe, tournaments and promotions. The server decides here what the real one decides: what a receipt credits,
// what a pack holds, how full the safe is and the tournament standings; all of it kept in the player's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using calvetra.cascade.msafe;
using calvetra.cascade.proto;
using calvetra.cascade.proto.wallet;
using calvetra.cascade.save.change;
using calvetra.cascade.tournaments.entity;
using calvetra.velvet.store;
using Newtonsoft.Json.Linq;
using Award = calvetra.cascade.award.Award;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>Booster id → count, sent as wallet currencies.</summary>
        public readonly Dictionary<string, long> boosters = new Dictionary<string, long>();
        public readonly List<UnclaimedBoosterPack> unclaimedPacks = new List<UnclaimedBoosterPack>();
        /// <summary>Order ids of the receipts already credited.</summary>
        public readonly HashSet<string> creditedOrders = new HashSet<string>();
        public string deployedBooster;
        /// <summary>Unopened chance packs per slot and the collectible cards held, as the client's collectibles changes leave them.</summary>
        public readonly CollectiblesProgress collectibles = new CollectiblesProgress();
        public bool ftuePackOpened;
        public double safeCoins;
        /// <summary>Coins won per spin on each slot, by time, for the tournament standings.</summary>
        public readonly List<KeyValuePair<DateTime, KeyValuePair<string, long>>> wins = new List<KeyValuePair<DateTime, KeyValuePair<string, long>>>();
        public readonly Dictionary<string, FinishedTournament> finishedTournaments = new Dictionary<string, FinishedTournament>();
    }

    public partial class Server
    {
        /// <summary>Tournaments run back to back on the slots of Data/tournaments.json, each this long.</summary>
        public TimeSpan TournamentLength = TimeSpan.FromHours(1);
        readonly Random _random = new Random();

        void Economy(HttpListenerContext ctx, string path)
        {
            PlayerState player = PlayerBySession(ctx.Request.Headers["x-velvet-session"]);
            if (path == "/rest/catalog/v2")
                Json(ctx, _content.ServerDataText("catalog_v2"));
            else if (path == "/rest/promotions/get")
                Proto(ctx, _content.ServerData("promotions", typeof(PromotionsConfig)));
            else if (path == "/rest/boosters/get")
                Proto(ctx, _content.ServerData("boosters", typeof(BoostersConfig)));
            else if (player == null)
                Text(ctx, 401, "no session");
            else if (path == "/rest/receipt")
                Receipt(ctx, player);
            else if (path == "/rest/boosters/purchase")
                BuyPack(ctx, player, ctx.Request.QueryString["itemId"]);
            else if (path == "/rest/boosters/unpack")
                Unpack(ctx, player, ctx.Request.QueryString["itemId"], ctx.Request.QueryString["invoiceId"]);
            else if (path == "/rest/playerstats/msafe")
                Proto(ctx, Safe(player));
            else
                Proto(ctx, Tournaments(player, ctx.Request.QueryString["slotMachineId"]));
        }

        /// <summary>
        /// Checks a store receipt (the signature over the purchase data, the product and the order) and credits the
        /// catalog item it bought; an order already credited is answered again with nothing in it.
        /// </summary>
        void Receipt(HttpListenerContext ctx, PlayerState player)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in new StreamReader(ctx.Request.InputStream).ReadToEnd().Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
            JObject purchase = null, item = null;
            string invoice;
            form.TryGetValue("invoice_id", out invoice);
            try
            {
                JObject receipt = JObject.Parse(form["receipt"]);
                string data = Encoding.UTF8.GetString(Convert.FromBase64String((string)receipt["receipt"]));
                if ((string)receipt["receiptSignature"] == Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(data))))
                    purchase = JObject.Parse(data);
            }
            catch (Exception) { }
            if (purchase != null && (string)purchase["productId"] == form["product_id"])
                item = CatalogItem((string)purchase["productId"]);
            if (item == null || string.IsNullOrEmpty(invoice))
            {
                Text(ctx, 400, "invalid receipt");
                return;
            }
            RewardList list = new RewardList { itemId = (string)item["id"], invoiceId = invoice };
            lock (_lock)
            {
                if (player.creditedOrders.Add((string)purchase["orderId"]))
                {
                    JObject catalog = JObject.Parse(_content.ServerDataText("catalog_v2"));
                    foreach (JToken reward in item["rewards"])
                    {
                        string type = ((string)reward["type"]).ToUpperInvariant();
                        long amount = (long)reward["value"];
                        if (list.itemId == (string)catalog["activeMSafeItemId"] && type == "COINS")
                        {
                            amount = (long)player.safeCoins;
                            player.safeCoins = 0;
                        }
                        if (type == "COINS") player.coins += amount;
                        else if (type == "DIAMONDS") player.diamonds += amount;
                        else if (type == "BOOSTERS") AddPack(player, (string)reward["refKey"] ?? list.itemId, invoice, amount);
                        list.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = type, amount = (ulong)amount } });
                    }
                }
            }
            Proto(ctx, list);
        }

        /// <summary>The catalog item a store product id buys: the item of the running sale if there is one.</summary>
        JObject CatalogItem(string productId)
        {
            JObject catalog = JObject.Parse(_content.ServerDataText("catalog_v2"));
            string id = null;
            foreach (JProperty pack in ((JObject)catalog["platformItemIds"]).Properties())
                foreach (JProperty device in ((JObject)pack.Value).Properties())
                    if ((string)device.Value["NA_ID"] == productId || (string)device.Value["ROW_ID"] == productId)
                        id = pack.Name;
            JObject found = null;
            foreach (JToken sale in catalog["sales"])
                if ((DateTime)sale["startDate"] <= DateTime.UtcNow && DateTime.UtcNow < (DateTime)sale["endDate"])
                    found = found ?? FindItem(sale["items"], id);
            return found ?? FindItem(catalog["purchasableItems"]["items"], id) ?? FindItem(catalog["miniStoreItems"]["items"], id);
        }

        static JObject FindItem(JToken items, string id)
        {
            foreach (JToken item in items ?? new JArray())
                if (id != null && (string)item["id"] == id)
                    return (JObject)item;
            return null;
        }

        /// <summary>A pack bought with diamonds at its catalog price (406 when the player has too few).</summary>
        void BuyPack(HttpListenerContext ctx, PlayerState player, string itemId)
        {
            JObject item = FindItem(JObject.Parse(_content.ServerDataText("catalog_v2"))["purchasableItems"]["items"], itemId);
            if (item == null || (string)item["reportedCurrency"] != "DIAMOND")
            {
                Text(ctx, 400, "no such pack");
                return;
            }
            long price = long.Parse((string)item["reportedPrice"]);
            RewardList list = new RewardList { itemId = itemId };
            lock (_lock)
            {
                if (player.diamonds < price)
                {
                    Text(ctx, 406, "not enough diamonds");
                    return;
                }
                player.diamonds -= price;
                list.invoiceId = "gacha-" + (++_nextId);
                AddPack(player, itemId, list.invoiceId, 1);
            }
            list.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = "BOOSTERS", amount = 1 } });
            Proto(ctx, list);
        }

        static void AddPack(PlayerState player, string itemId, string invoiceId, long count)
        {
            for (long i = 0; i < count; i++)
                player.unclaimedPacks.Add(new UnclaimedBoosterPack { itemId = itemId, invoiceId = invoiceId, purchasedTime = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
        }

        /// <summary>
        /// Opens an unclaimed pack (or the named one for a cheat invoice): each guaranteed part draws its quantity of
        /// boosters by weight, each variable part up to its quantity; the boosters are credited and the pack is gone.
        /// </summary>
        void Unpack(HttpListenerContext ctx, PlayerState player, string itemId, string invoiceId)
        {
            BoostersConfig config = (BoostersConfig)_content.ServerData("boosters", typeof(BoostersConfig));
            BoosterPack pack = config.packs.Find(p => p.id == itemId) ?? (config.packs.Count > 0 ? config.packs[0] : null);
            RewardList list = new RewardList { itemId = itemId, invoiceId = invoiceId };
            lock (_lock)
            {
                UnclaimedBoosterPack unclaimed = player.unclaimedPacks.Find(p => p.itemId == itemId && p.invoiceId == invoiceId);
                // The first-time pack of the booster seed config is given to every player once; the client opens it under invoice 1234.
                bool seed = unclaimed == null && !player.ftuePackOpened && invoiceId == "1234"
                    && itemId == ((BootStrapConfig)_content.ServerData("bootstrap", typeof(BootStrapConfig))).boosterSeedConfig.ftuePackName;
                // As a development server, it opens the named pack for the cheat menu's invoices (Cheat_<n>) as one bought.
                bool cheat = unclaimed == null && invoiceId != null && invoiceId.StartsWith("Cheat_") && config.packs.Exists(p => p.id == itemId);
                if (unclaimed == null && !seed && !cheat || pack == null)
                {
                    Text(ctx, 400, "no such pack to open");
                    return;
                }
                player.unclaimedPacks.Remove(unclaimed);
                player.ftuePackOpened |= seed;
                Dictionary<string, long> drawn = new Dictionary<string, long>();
                foreach (ContentPart part in pack.content.guaranteed)
                    Draw(part, part.quantity, drawn);
                foreach (ContentPart part in pack.content.variable)
                    Draw(part, (uint)_random.Next((int)part.quantity + 1), drawn);
                foreach (KeyValuePair<string, long> booster in drawn)
                {
                    long count;
                    player.boosters.TryGetValue(booster.Key, out count);
                    player.boosters[booster.Key] = count + booster.Value;
                    list.rewards.Add(new Reward { walletReward = new WalletReward { currencyType = booster.Key, amount = (ulong)booster.Value } });
                }
            }
            Proto(ctx, list);
        }

        void Draw(ContentPart part, uint quantity, Dictionary<string, long> drawn)
        {
            float total = 0;
            foreach (DropSource source in part.sources)
                total += source.weight;
            for (uint i = 0; i < quantity && total > 0; i++)
            {
                double pick = _random.NextDouble() * total;
                foreach (DropSource source in part.sources)
                {
                    pick -= source.weight;
                    if (pick < 0)
                    {
                        long count;
                        drawn.TryGetValue(source.boosterId, out count);
                        drawn[source.boosterId] = count + 1;
                        break;
                    }
                }
            }
        }

        /// <summary>Data/msafe.json with the coins the player's spins have put in the safe so far.</summary>
        MSafe Safe(PlayerState player)
        {
            MSafe safe = (MSafe)_content.ServerData("msafe", typeof(MSafe));
            lock (_lock)
                safe.coins = (ulong)player.safeCoins;
            return safe;
        }

        /// <summary>The running tournament (all of them, or those on one slot) with the standings of its players.</summary>
        Tournaments Tournaments(PlayerState player, string slotId)
        {
            Tournaments tournaments = new Tournaments();
            DateTime start = WindowStart(DateTime.UtcNow);
            Tournament running = Tournament(player, start);
            if (slotId == null || running.participatingSlots.Contains(slotId))
                tournaments.tournaments.Add(running);
            return tournaments;
        }

        DateTime WindowStart(DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TournamentLength.Ticks, DateTimeKind.Utc);
        }

        /// <summary>
        /// The tournament of Data/tournaments.json that runs from start: the player's score is the coins won on its
        /// slots in that time, ranked with the other entries of the leaderboard there.
        /// </summary>
        Tournament Tournament(PlayerState player, DateTime start)
        {
            Tournament t = (Tournament)_content.ServerData("tournaments", typeof(Tournament));
            long startMs = new DateTimeOffset(start).ToUnixTimeMilliseconds();
            t.id = t.id + "-" + startMs;
            t.startTime = (ulong)startMs;
            t.endTime = (ulong)(startMs + (long)TournamentLength.TotalMilliseconds);
            long score = 0;
            lock (_lock)
                foreach (KeyValuePair<DateTime, KeyValuePair<string, long>> win in player.wins)
                    if (win.Key >= start && win.Key < start + TournamentLength && t.participatingSlots.Contains(win.Value.Key))
                        score += win.Value.Value;
            t.leaderboard.playerEntries.Add(new PlayerEntry { id = player.tntId, score = (ulong)score, userLevel = player.level });
            t.leaderboard.playerEntries.Sort((a, b) => b.score.CompareTo(a.score));
            for (int i = 0; i < t.leaderboard.playerEntries.Count; i++)
                t.leaderboard.playerEntries[i].rank = (uint)(i + 1);
            t.noOfParticipants = (uint)t.leaderboard.playerEntries.Count;
            return t;
        }

        /// <summary>
        /// Ends the tournaments the player scored in that are over: each becomes a finished tournament with the prize
        /// of the player's rank (none below the minimum score).
        /// </summary>
        void FinishTournaments(PlayerState player)
        {
            List<DateTime> starts = new List<DateTime>();
            lock (_lock)
                foreach (KeyValuePair<DateTime, KeyValuePair<string, long>> win in player.wins)
                    if (!starts.Contains(WindowStart(win.Key)) && WindowStart(win.Key) + TournamentLength <= DateTime.UtcNow)
                        starts.Add(WindowStart(win.Key));
            foreach (DateTime start in starts)
            {
                Tournament t = Tournament(player, start);
                PlayerEntry entry = t.leaderboard.playerEntries.Find(e => e.id == player.tntId);
                Prize prize = t.prizeTable.prizes.Find(p => p.minRank <= entry.rank && entry.rank <= p.maxRank);
                lock (_lock)
                {
                    if (player.finishedTournaments.ContainsKey(t.id) || entry.score < t.minimumScoreToWin || prize == null)
                        continue;
                    player.finishedTournaments[t.id] = new FinishedTournament { id = t.id, name = t.name, endTime = t.endTime, playerEntry = entry, award = prize.award, claimed = false };
                }
            }
        }

        /// <summary>What the economy adds to the player's stats: boosters, unclaimed packs and finished tournaments.</summary>
        void EconomyStats(PlayerState player, PlayerStats stats)
        {
            FinishTournaments(player);
            lock (_lock)
            {
                foreach (KeyValuePair<string, long> booster in player.boosters)
                    stats.wallet.currencies.Add(new Currency { currencyType = booster.Key, balance = booster.Value });
                stats.unclaimedBoosterPacks.AddRange(player.unclaimedPacks);
                if (player.deployedBooster != null)
                    stats.boosterState = new BoosterState { id = player.deployedBooster };
                stats.finishedTournaments.AddRange(player.finishedTournaments.Values);
                stats.collectiblesProgress = player.collectibles;
            }
        }

        /// <summary>The player's collectibles status of a slot, made at its first change.</summary>
        static CollectiblesSlotStatus CollectiblesSlot(PlayerState player, string slotId)
        {
            CollectiblesSlotStatus slot = player.collectibles.slotStatus.Find(st => st.slotId == slotId);
            if (slot == null)
                player.collectibles.slotStatus.Add(slot = new CollectiblesSlotStatus { slotId = slotId });
            return slot;
        }

        /// <summary>
        /// What a saved change does to the economy: a spin fills the safe and counts for the tournament, a booster
        /// deploy uses one booster, a claimed tournament prize is paid once, collectibles move the wallet, the chance packs, the cards and the sets traded in.
        /// </summary>
        void ApplyEconomy(PlayerState player, Change change)
        {
            if (change.spin_change != null)
            {
                long net = 0;
                foreach (Award award in change.spin_change.awards)
                    if (award.name.ToLowerInvariant() == "coins")
                        net += (long)double.Parse(award.value, System.Globalization.CultureInfo.InvariantCulture);
                player.safeCoins += ((MSafe)_content.ServerData("msafe", typeof(MSafe))).fillRate * change.spin_change.betAmount;
                if (net + change.spin_change.betAmount > 0)
                    player.wins.Add(new KeyValuePair<DateTime, KeyValuePair<string, long>>(DateTime.UtcNow, new KeyValuePair<string, long>(change.spin_change.machine_id, net + change.spin_change.betAmount)));
            }
            if (change.booster_deploy_change != null)
            {
                long count;
                string id = change.booster_deploy_change.booster_id;
                if (change.booster_deploy_change.deploy && id != null && player.boosters.TryGetValue(id, out count) && count > 0)
                {
                    player.boosters[id] = count - 1;
                    player.deployedBooster = id;
                }
                else if (!change.booster_deploy_change.deploy)
                    player.deployedBooster = null;
            }
            FinishedTournament finished;
            if (change.tournament_win_award_change != null && change.tournament_win_award_change.finished_tournament != null
                && player.finishedTournaments.TryGetValue(change.tournament_win_award_change.finished_tournament.id, out finished) && !finished.claimed)
            {
                finished.claimed = true;
                if (finished.award.name == "coins") player.coins += long.Parse(finished.award.value);
                else if (finished.award.name == "diamonds") player.diamonds += long.Parse(finished.award.value);
            }
            if (change.collectibles_change != null)
            {
                ApplyAwards(player, change.collectibles_change.walletDeltas);
                foreach (Award pack in change.collectibles_change.chancePackDeltas)
                {
                    CollectiblesSlotStatus slot = CollectiblesSlot(player, pack.name);
                    slot.unopenedPacks = (uint)Math.Max(0L, slot.unopenedPacks + long.Parse(pack.value));
                }
                string traded = change.collectibles_change.collectedSlotId;
                if (!string.IsNullOrEmpty(traded))
                    CollectiblesSlot(player, traded).timesCollected++;
                foreach (Award card in change.collectibles_change.collectibleItemAwardDeltas)
                {
                    CollectiblesItem item = player.collectibles.items.Find(i => i.itemId == card.name);
                    if (item == null)
                        player.collectibles.items.Add(item = new CollectiblesItem { itemId = card.name });
                    item.count = (uint)Math.Max(0L, item.count + long.Parse(card.value));
                }
            }
        }
    }
}
