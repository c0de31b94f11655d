/*
 * Indexes a bonus view config's reveal configs by award type. Lookups for unlisted types fall back
 * to the entry keyed "_unknown_".
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	/// <summary>
	/// Created to map a awardType to its related proto config.
	/// </summary>
	public class RainingMoneyRevealConfigMapper
	{
		Dictionary<string, calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig> _awardTypeToRevealConfig;

		public RainingMoneyRevealConfigMapper(calvetra.cascade.proto.RainingMoneyBonusViewConfig config)
		{
			_awardTypeToRevealConfig = new Dictionary<string, calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig>();
			foreach (calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig revealConfig in config.mysteryBoxRevealConfigs)
			{
				// Dictionary.Add throws on a repeated awardType, so each type may appear only once
				// in the config.
				_awardTypeToRevealConfig.Add(revealConfig.awardType, revealConfig);
			}
		}

		public calvetra.cascade.proto.RainMoneyMysteryBoxRevealConfig configForType(string type)
		{
			if (_awardTypeToRevealConfig.ContainsKey(type))
			{
				return _awardTypeToRevealConfig[type];
			}
			// The indexer throws if the config has no "_unknown_" entry.
			return _awardTypeToRevealConfig["_unknown_"];
		}
	}
}
