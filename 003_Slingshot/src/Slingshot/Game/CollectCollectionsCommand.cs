/*
 * Turns a collect-bonus request into awards, adds them to the player's balances and records the
 * change through the save helper. Execute reads the dictionary built by createData. For a "minor"
 * bonus it either charges diamonds for a hurried collect or asks the collections model for the
 * level's coin award. Each award's COINS or DIAMONDS value is added to the base player. Then the
 * bonus type, suite id, timestamp and award list go to beginCollectBonusChange, batchChange and
 * flush, in that order.
 */
using Slingshot.Core;
using System.Collections.Generic;
using Slingshot.Save;
using calvetra.cascade.award;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
public class CollectCollectionsCommand : EventCommand
{
	private Dictionary<string, object> _data;
	private PlayerStatsModel _player;
    private CollectionsModel _collections;
    private SaveDeltaHelper _saveHelper;
    private BasePlayerModel _basePlayer;

	public CollectCollectionsCommand(PlayerStatsModel player, CollectionsModel collections, BasePlayerModel basePlayer, SaveDeltaHelper saveHelper)
	{
		_player = player;
		_collections = collections;
        _saveHelper = saveHelper;
        _basePlayer = basePlayer;
	}

	public override void Execute()
	{
		_data = evt.data as Dictionary<string, object>;

		if(_data != null)
		{
			object[] awards = null;
			switch(_data["bonusType"].ToString())
			{
			case "minor":
                bool hurried = false;
                // createData stores a bool, whose ToString gives "True" or "False"; any other text
                // parses as false.
                bool.TryParse(_data["hurried"].ToString(), out hurried);
                if (hurried)
                {
                    Award diamondAward = new Award();
                    diamondAward.name = "DIAMONDS";
                    // The auto-finish cost for the player's level is negated before validation, so
                    // with a cost of 3 the validator receives -3.
                    double value = CurrencyVerifier.ValidateCurrencyDelta(-1 * _collections.queryAutoFinishAmount((int)_player.xp.level), ValidationFlags.ALLOW_DIAMOND_CHANGES, 0);
                    diamondAward.value = value.ToString();
                    awards = new Award[] { diamondAward };
                }
                else
                {
                    awards = _collections.collectMinorBonus((int)_player.xp.level);
                }
                break;
            default:
                break;
			}

            foreach (Award award in awards)
            {
                long value;
                // An award value that does not parse as a whole number, such as "2.5", leaves
                // value at 0 and adds nothing.
                long.TryParse(award.value, out value);
                if(award.name == "COINS") {
                    _basePlayer.coins += value;
                }
                if(award.name == "DIAMONDS") {
                    _basePlayer.diamonds += (ulong)value;
                }
            }

            List<Award> awardsList = new List<Award>();
            for (int i = 0; i < awards.Length; i++)
            {
                awardsList.Add((Award)awards[i]);
            }

            ulong timestamp;
            // createData stores the timestamp as a long; a negative one fails to parse as ulong
            // and is sent as 0.
            ulong.TryParse(_data["timestamp"].ToString(), out timestamp);
            _saveHelper.beginCollectBonusChange(_data["bonusType"].ToString(), _data["suiteId"].ToString(), timestamp, awardsList);
            _saveHelper.batchChange();
            _saveHelper.flush();
        }
    }

    /// <summary>
    /// Builds the event data that Execute reads; the four keys must match its lookups, and hurried
    /// defaults to false.
    /// </summary>
    public static Dictionary<string, object> createData(string bonusType, string suiteId, long timestamp, bool hurried = false)
    {
        return new Dictionary<string,object>() { {  "bonusType", bonusType }, { "suiteId", suiteId }, { "timestamp", timestamp }, { "hurried", hurried } };
    }
}
}
