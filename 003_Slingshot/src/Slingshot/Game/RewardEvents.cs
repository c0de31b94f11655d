/*
 * Event names for starting a player reward and for reporting its end with a success flag.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace Slingshot.Game
{
    class RewardEvents
    {
        public const string BEGIN_REWARD_PLAYER = "beginRewardPlayer";
        public const string REWARD_PLAYER_COMPLETE = "rewardPlayerComplete";        

    }   
}
