/*
 * Holds one collectible set's configuration. The constructor copies the level, the completion
 * cost, the item requirements and the awards into fields of its own. The two find methods search
 * the copied lists by award name or by collectible id, returning the first match.
 */
namespace Slingshot.Game
{
    using calvetra.cascade.award;
    using calvetra.cascade.proto;
    using System;
    using System.Collections.Generic;

    public class CollectiblesSetConfigModel
    {
        private List<Award> _awards;
        private List<CollectiblesItemReq> _reqs;
        private uint _level;
        private uint _costToComplete;

        public CollectiblesSetConfigModel(CollectiblesSetConfig setConfig)
        {
            this._level = setConfig.level;
            this._costToComplete = setConfig.costToComplete;
            this._reqs = new List<CollectiblesItemReq>();
            // Items are copied into new lists, so adding to or removing from setConfig's lists
            // later does not change this model's lists.
            for (int i = 0; i < setConfig.reqs.Count; i++)
            {
                this._reqs.Add(setConfig.reqs[i]);
            }
            this._awards = new List<Award>();
            for (int j = 0; j < setConfig.award.Count; j++)
            {
                this._awards.Add(setConfig.award[j]);
            }
        }

        public Award findAwardForType(string type)
        {
            // When no award matches, a new empty Award is returned instead of null, so callers
            // always get an object, possibly with default fields.
            Award reward = new Award();
            foreach (Award award2 in this._awards)
            {
                // string.Equals compares ordinally and is case-sensitive. The loop stops at the
                // first match, so only the earliest award with that name is returned.
                if (string.Equals(award2.name, type))
                {
                    reward = award2;
                    break;
                }
            }
            return reward;
        }

        public CollectiblesItemReq findCollectibleItemById(string id)
        {
            CollectiblesItemReq itemById = new CollectiblesItemReq();
            foreach (CollectiblesItemReq req2 in this._reqs)
            {
                // The == operator compares string contents. If nothing matches, the new empty
                // requirement created above is returned.
                if (req2.collectibleId == id)
                {
                    itemById = req2;
                    break;
                }
            }
            return itemById;
        }

        public List<Award> awards =>
            this._awards;

        public uint costToComplete =>
            this._costToComplete;

        public uint level =>
            this._level;

        public List<CollectiblesItemReq> reqs =>
            this._reqs;
    }
}
