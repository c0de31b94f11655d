/*
 * Looks up minor-bonus rewards and hurry-up costs for a player level from the collections config,
 * and wraps the minor bonus as a COINS award.
 */
using calvetra.cascade.award;
using calvetra.cascade.proto;
using Slingshot.Core;

namespace Slingshot.Game
{
public class CollectionsModel
{
	private CollectionsConfig _config;
	public CollectionsConfig config
	{
		get { return _config; }
		set { _config = value; }
	}

    public object[] collectMinorBonus(int level)
    {
        Award coinsAward = new Award();
        coinsAward.name = "COINS";
        double value = CurrencyVerifier.ValidateCurrencyDelta(queryMinorBonus(level), 0, 0);
        coinsAward.value = value.ToString();

		object[] awards = {coinsAward};
		return awards;
	}

    /// <summary>
    /// Scans levelConfig from the end for the first entry at or below the level that has a positive
    /// levelHurryUpCost, then falls back to the minor config's hurryUpCost, then to 3. Example:
    /// entries at levels 1, 5 and 10 with costs 2, 0 and 4, at level 7, skip 10 (too high) and 5
    /// (cost 0) and return 2.
    /// </summary>
    public float queryAutoFinishAmount(int level)
    {
        CollectLevelConfig[] collectableCoinConfigs = new CollectLevelConfig[_config.minorConfig.levelConfig.Count];
        for (int i = 0; i < collectableCoinConfigs.Length; i++)
        {
            collectableCoinConfigs[i] = _config.minorConfig.levelConfig[i];
        }

        for (int i = collectableCoinConfigs.Length - 1; i >= 0; --i)
        {
            if (collectableCoinConfigs[i].level <= level && collectableCoinConfigs[i].levelHurryUpCost > 0)
            {
                return collectableCoinConfigs[i].levelHurryUpCost;
            }
        }
        if (_config.minorConfig.hurryUpCostSpecified && _config.minorConfig.hurryUpCost > 0)
        {
            return _config.minorConfig.hurryUpCost;
        }

        return 3.0f;
    }

	public double queryMinorBonus(int level)
	{
        double value = -1;

        CollectLevelConfig[] collectableCoinConfigs = new CollectLevelConfig[_config.minorConfig.levelConfig.Count];
        for (int i = 0; i < collectableCoinConfigs.Length; i++)
        {
            collectableCoinConfigs[i] = _config.minorConfig.levelConfig[i];
        }

        int levelIndex = collectableCoinConfigs.Length - 1;
        // If no entry's level is at or below the given level, levelIndex keeps the last index and
        // that entry's award is used.
        for (int i = collectableCoinConfigs.Length - 1; i >= 0; --i)
        {
            if (collectableCoinConfigs[i].level <= level)
            {
                levelIndex = i;
                break;
            }
        }

        // TryParse writes 0 on failure, so an unparsable award value returns 0 rather than the
        // initial -1.
        double.TryParse(collectableCoinConfigs[levelIndex].award.value, out value);
        return value;
    }
}
}
