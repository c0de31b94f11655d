/*
 * Builds the Dictionary<string, object> payloads that SendCollectiblesChangeCommand unpacks into a
 * save change. The keys are walletDeltas, collectibleItemAwardDeltas, chancePackDeltas,
 * collectedSlotId and telemetry, and a key is mostly left out rather than added with an empty
 * list. Amounts travel as strings. consolidateAwards and consolidateCosts sum award values into a
 * scratch dictionary, which createWalletDeltas and createCollectibleDeltas then turn back into
 * Award lists. The builders are static and keep no state between calls.
 */
using System.Collections.Generic;
using calvetra.cascade.award;
using calvetra.cascade.proto;
using calvetra.cascade.save.change;

namespace Slingshot.Game
{
	public class CollectiblesEvents
	{
		public const string SEND_COLLECTIBLE_CHANGE = "CollectiblesEvents_SendCollectibleChange";
		public const string OPEN_COLLECTIBLES_DIALOG = "CollectiblesEvents_openCollectiblesDialog";
		public const string OPEN_CHANCE_PACKS_DIALOG = "CollectiblesEvents_openChancePacksDialog";
		public const string UPDATE_TITLE_COUNTS = "CollectiblesEvents_updateTitleCounts";
		public const string CHANCE_PACK_DIALOG_INTRO_COMPLETE = "CollectiblesEvents_chancePackDialogIntroComplete";

		public CollectiblesEvents()
		{
		}

		public static object generateOpenPackData(string packId, List<CollectiblesCardConfig> cards)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			Dictionary<string, object> awards = new Dictionary<string, object>();
			
			// Each card's award is merged, so coins from several cards add up, and each repeat of
			// a collectible id raises its count by one.
			foreach (CollectiblesCardConfig cardData in cards)
			{
				consolidateAwards(cardData.award, awards);
			}
			
			// Wallet deltas.
			List<Award> walletDeltas = createWalletDeltas(awards);
			if(walletDeltas.Count > 0)
			{
				data.Add("walletDeltas", walletDeltas);
			}
			
			// Collectible deltas.
			List<Award> collectibleDeltas = createCollectibleDeltas(awards);
			if(collectibleDeltas.Count > 0)
			{
				data.Add("collectibleItemAwardDeltas", collectibleDeltas);
			}

			// Consume the chance pack.
			if (packId != null)
			{
				List<Award> chancePackDeltas = new List<Award>();
				Award chancePack = new Award();
				chancePack.name = packId;
				chancePack.value = "-1";
				chancePackDeltas.Add(chancePack);
				data.Add("chancePackDeltas", chancePackDeltas);
			}

			return data;
		}

		public static object generateOpenCollectiblesData(uint timesCollected, CollectibleSlotData slotData)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			
			// Telemetry is added only when the slot has a set model at or below timesCollected.
			// Otherwise the payload is an empty dictionary.
			CollectiblesSetConfigModel setConfig = slotData.getCollectiblesSetConfigModelByLevel(timesCollected);
			if(setConfig != null)
			{
				List<TelemetryData> telemetry = new List<TelemetryData>();
				telemetry.Add(createTelemetryData("event", "openCollectibles"));
				telemetry.Add(createTelemetryData("pack", slotData.slotId));
				telemetry.Add(createTelemetryData("timesCollected", timesCollected.ToString()));
				
				data.Add("telemetry", telemetry);
			}
			
			return data;
		}
		
		public static object generateCompleteCollectiblesData(uint timesCollected, CollectibleSlotData slotData, List<Award> collectibleDeltas, long diamondCost)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			
			// A null slotData yields an empty payload. Otherwise collectibleDeltas must not be
			// null.
			if(slotData != null)
			{
				Dictionary<string, object> awards = new Dictionary<string, object>();
				// diamondCost goes in unchanged, without the negation that consolidateCosts
				// applies, so its sign becomes the sign of the wallet delta.
				awards.Add("diamonds", diamondCost.ToString());
				
				// Wallet deltas.
				List<Award> walletDeltas = createWalletDeltas(awards);
				data.Add("walletDeltas", walletDeltas);
				
				// Collectible deltas.
				if(collectibleDeltas.Count > 0)
				{
					data.Add("collectibleItemAwardDeltas", collectibleDeltas);
				}
				
				// Telemetry
				List<TelemetryData> telemetry = new List<TelemetryData>();
				telemetry.Add(createTelemetryData("event", "collectiblesCompletedCollectibles"));
				telemetry.Add(createTelemetryData("pack", slotData.slotId));
				telemetry.Add(createTelemetryData("timesCollected", timesCollected.ToString()));
				
				data.Add("telemetry", telemetry);
			}
			
			return data;
		}
		
		public static object generateTradeInData(uint timesCollected, CollectibleSlotData slotData)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			
			CollectiblesSetConfigModel setConfig = slotData.getCollectiblesSetConfigModelByLevel(timesCollected);
			if(setConfig != null)
			{
				// Collectibles
				List<Award> collectibleDeltas = new List<Award>();
				foreach(CollectiblesItemReq item in setConfig.reqs)
				{
					Award c = new Award();
					c.name = item.collectibleId;
					// Each requirement becomes a negative delta: a requirement of 3 of an item
					// gives the value "-3".
					c.value = (-1 * item.count).ToString();
					collectibleDeltas.Add(c);
				}
				if(collectibleDeltas.Count > 0)
				{
					data.Add("collectibleItemAwardDeltas", collectibleDeltas);
				}
				
				// Wallet deltas
				Dictionary<string, object> consolidatedAwards = new Dictionary<string, object>();
				// Only the coins, diamonds and xp from the set's awards reach the payload.
				// Collectible awards are counted in the scratch dictionary, but
				// createCollectibleDeltas is not called here.
				foreach(Award storyAward in setConfig.awards)
				{
					consolidateAwards(storyAward, consolidatedAwards);
				}
				List<Award> walletDeltas = createWalletDeltas(consolidatedAwards);
				if(walletDeltas.Count > 0)
				{
					data.Add("walletDeltas", walletDeltas);
				}
				
				// Story reward delta
				data.Add("collectedSlotId", slotData.slotId);
				
				// Telemetry
				List<TelemetryData> telemetry = new List<TelemetryData>();
				telemetry.Add(createTelemetryData("event", "tradeCollectibles"));
				telemetry.Add(createTelemetryData("pack", slotData.slotId));
				data.Add("telemetry", telemetry);
			}
			
			return data;
		}

		public static object generateSpunCollectibleData(string slotId, int delta)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			List<Award> chancePackDeltas = new List<Award>();
			Award chancePack = new Award();
			chancePack.name = slotId;
			// delta is written unchanged, sign included, under the slotId as the pack name.
			chancePack.value = delta.ToString();
			chancePackDeltas.Add(chancePack);
			data.Add("chancePackDeltas", chancePackDeltas);
			return data;
		}
		
		public static object generateEarnChancePackData(List<Award> chancePackDeltas, List<Award> costs)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			
			List<Award> chancePacks = new List<Award>();
			// The entries are copied into a new list, so the payload does not share the caller's
			// list object, though the Award objects themselves are shared.
			foreach(Award a in chancePackDeltas)
			{
				chancePacks.Add(a);
			}
			data.Add("chancePackDeltas", chancePacks);

			if (costs != null)
			{
				Dictionary<string, object> consolidatedCosts = new Dictionary<string, object>();
				foreach (Award cost in costs)
				{
					// Costs are negated: a coins cost of "500" becomes a coins delta of "-500".
					consolidateCosts(cost, consolidatedCosts);
				}

				List<Award> walletDeltas = createWalletDeltas(consolidatedCosts);
				if (walletDeltas.Count > 0)
				{
					data.Add("walletDeltas", walletDeltas);
				}
			}
			
			return data;
		}

		public static object generateCompleteSetData(List<Award> collectibleItems, List<Award> costs)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();

			List<Award> collectibleDeltas = new List<Award>();
			foreach(Award a in collectibleItems)
			{
				collectibleDeltas.Add(a);
			}
			if(collectibleDeltas.Count > 0)
			{
				data.Add("collectibleItemAwardDeltas", collectibleDeltas);
			}

			Dictionary<string, object> consolidatedCosts = new Dictionary<string, object>();
			// Unlike generateEarnChancePackData this has no null check, so costs must not be null
			// here.
			foreach (Award cost in costs)
			{
				consolidateCosts(cost, consolidatedCosts);
			}
			List<Award> walletDeltas = createWalletDeltas(consolidatedCosts);
			if(walletDeltas.Count > 0)
			{
				data.Add("walletDeltas", walletDeltas);
			}
			
			return data;
		}

		public static void consolidateAwards(Award award, Dictionary<string, object> awards)
		{
			consolidateStuff(award, awards, false);
		}

		public static void consolidateCosts(Award cost, Dictionary<string, object> costs)
		{
			consolidateStuff(cost, costs, true);
		}

		/// <summary>
		/// Handles only coins, diamonds, xp and collectible, and ignores any other award name.
		/// Wallet totals are kept as strings and parsed again on each merge, so a value that
		/// long.Parse rejects throws FormatException.
		/// </summary>
		private static void consolidateStuff(Award award, Dictionary<string, object> awards, bool negate)
		{
			switch (award.name)
			{
				case "coins":
				case "diamonds":
				case "xp":
				{
					if (!awards.ContainsKey(award.name))
					{
						awards.Add(award.name, "0");
					}
					
					if (negate)
					{
						long a = long.Parse(awards[award.name] as string);
						a -= long.Parse(award.value);
						awards[award.name] = a.ToString();
					}
					else
					{
						long a = long.Parse(awards[award.name] as string);
						a += long.Parse(award.value);
						awards[award.name] = a.ToString();
					}
					break;
				}
				case "collectible":
				{
					Dictionary<string, object> collectibles;
					
					if (awards.ContainsKey("collectible"))
					{
						collectibles = awards["collectible"] as Dictionary<string, object>;
					}
					else
					{
						collectibles = new Dictionary<string, object>();
						awards.Add("collectible", collectibles);
					}
					
					// For collectibles the award's value is the item id, and every award adds
					// exactly one to that id's count; negate has no effect here.
					if (collectibles.ContainsKey(award.value))
					{
						int count = int.Parse(collectibles[award.value] as string);
						count++;
						collectibles[award.value] = count.ToString();
					}
					else
					{
						collectibles.Add(award.value, "1");
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// Returns the set whose level equals level, otherwise the one with the highest level below
		/// it, or null if every set is above. Example: set levels 1, 3, 5 with level 4 give the
		/// level 3 set, and level 3 gives it by exact match.
		/// </summary>
		private static CollectiblesSetConfig findCurrentSetConfig(int level, CollectiblesSlotConfig slotConfig)
		{
			CollectiblesSetConfig setConfig = null;
			
			foreach(CollectiblesSetConfig c in slotConfig.setConfig)
			{
				if(level == (int)c.level)
				{
					setConfig = c;
					break;
				}
				else if((int)c.level < level)
				{
					if(setConfig == null || c.level > setConfig.level)
					{
						setConfig = c;
					}
				}
			}
			
			return setConfig;
		}
		
		private static List<Award> createWalletDeltas(Dictionary<string, object> awards)
		{
			// Deltas are emitted in the fixed order coins, diamonds, xp, and only for the keys
			// present.
			List<Award> walletDeltas = new List<Award>();
			
			if(awards.ContainsKey("coins"))
			{
				Award c = new Award();
				c.name = "coins";
				// Coins pass through CurrencyVerifier.ValidateCurrencyDelta before being stored.
				// Diamonds and xp are only parsed and written back.
				c.value = CurrencyVerifier.ValidateCurrencyDelta(long.Parse(awards["coins"] as string), 0, 4).ToString();
				walletDeltas.Add(c);
			}
			
			if(awards.ContainsKey("diamonds"))
			{
				Award c = new Award();
				c.name = "diamonds";
				c.value = long.Parse(awards["diamonds"] as string).ToString();
				walletDeltas.Add(c);
			}
			
			if(awards.ContainsKey("xp"))
			{
				Award c = new Award();
				c.name = "xp";
				c.value = long.Parse(awards["xp"] as string).ToString();
				walletDeltas.Add(c);
			}
			
			return walletDeltas;
		}
		
		private static List<Award> createCollectibleDeltas(Dictionary<string, object> awards)
		{
			List<Award> collectibleDeltas = new List<Award>();
			
			if(awards.ContainsKey("collectible"))
			{
				// Each entry becomes an Award named by the item id with the count string as its
				// value. For example, c7 seen twice gives the value "2".
				Dictionary<string, object> collectibles = awards["collectible"] as Dictionary<string, object>;
				foreach(KeyValuePair<string, object> kvp in collectibles)
				{
					Award item = new Award();
					item.name = kvp.Key;
					item.value = kvp.Value as string;
					collectibleDeltas.Add(item);
				}
			}
			
			return collectibleDeltas;
		}
		
		public static TelemetryData createTelemetryData(string name, string value)
		{
			return new TelemetryData { name = name, value = value };
		}
	}
}
