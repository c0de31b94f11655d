/*
 * Fetches the player's data and then the friends' scores through Facebook events, and groups the
 * friends into four bins by score. Each step adds a success and a failure listener, dispatches its
 * request, and removes both listeners when either answers, so each answer is handled once. Player
 * data is kept for the scores step. A failure at either step dispatches
 * PROCESS_LOBBY_FRIENDS_FAILED, and success dispatches PROCESS_LOBBY_FRIENDS_SUCCEEDED with the
 * bins.
 */
using System.Collections.Generic;

using Lanmefen.Logging;

using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class ProcessLobbyFriendsCommand : EventCommand
    {
        private Dictionary<string, object> _playerData;

        /// <summary>
        /// Score span of one bin before the bin numbers wrap round; see binFriends.
        /// </summary>
        private static uint UNLOCK_LEVEL_INTERVAL = 10;

        public ProcessLobbyFriendsCommand() { }

        public override void Execute()
        {
            dispatcher.AddListener("FacebookEvents_GetPlayerDataSucceeded", onGetPlayerDataSucceeded);
            dispatcher.AddListener("FacebookEvents_GetPlayerDataFailed", onGetPlayerDataFailed);
            dispatcher.Dispatch("FacebookEvents_GetPlayerDataRequest");
        }

        private void onGetPlayerDataSucceeded(IEvent evt)
        {
            dispatcher.RemoveListener("FacebookEvents_GetPlayerDataSucceeded", onGetPlayerDataSucceeded);
            dispatcher.RemoveListener("FacebookEvents_GetPlayerDataFailed", onGetPlayerDataFailed);

            // Stored so that binFriends can leave the player out of their own friends bins.
            _playerData = evt.data as Dictionary<string, object>;

            dispatcher.AddListener("FacebookEvents_FacebookGetScoresComplete", onGetScoresComplete);
            dispatcher.AddListener("FacebookEvents_FacebookGetScoresFailed", onGetScoresFailed);
            dispatcher.Dispatch("FacebookEvents_FacebookGetScoresRequest");
        }

        private void onGetPlayerDataFailed(IEvent evt)
        {
            dispatcher.RemoveListener("FacebookEvents_GetPlayerDataSucceeded", onGetPlayerDataSucceeded);
            dispatcher.RemoveListener("FacebookEvents_GetPlayerDataFailed", onGetPlayerDataFailed);
            dispatcher.Dispatch(LobbyEvents.PROCESS_LOBBY_FRIENDS_FAILED);
        }

        private void onGetScoresComplete(IEvent evt)
        {
            dispatcher.RemoveListener("FacebookEvents_FacebookGetScoresComplete", onGetScoresComplete);
            dispatcher.RemoveListener("FacebookEvents_FacebookGetScoresFailed", onGetScoresFailed);

            Dictionary<string, object> sortedFriends = evt.data as Dictionary<string, object>;
            Dictionary<int, object> binnedFriends = binFriends(sortedFriends);

            dispatcher.Dispatch(LobbyEvents.PROCESS_LOBBY_FRIENDS_SUCCEEDED, new DataEvent(LobbyEvents.PROCESS_LOBBY_FRIENDS_SUCCEEDED, false, binnedFriends));
        }

        private void onGetScoresFailed(IEvent evt)
        {
            dispatcher.RemoveListener("FacebookEvents_FacebookGetScoresComplete", onGetScoresComplete);
            dispatcher.RemoveListener("FacebookEvents_FacebookGetScoresFailed", onGetScoresFailed);
            dispatcher.Dispatch(LobbyEvents.PROCESS_LOBBY_FRIENDS_FAILED);
        }

        private Dictionary<int, object> binFriends(Dictionary<string, object> sortedFriends)
        {
            // Returns bin numbers 0 to 3 mapped to lists of the raw entries; a bin that receives
            // no friend is absent.
            Dictionary<int, object> binnedFriends = new Dictionary<int, object>();

            foreach (string key in sortedFriends.Keys)
            {
                Dictionary<string, object> entry = sortedFriends[key] as Dictionary<string, object>;
                Dictionary<string, object> user = entry["user"] as Dictionary<string, object>;

                // An entry whose user id matches the player's id is the player and is skipped.
                // Each entry needs a "user" dictionary with an "id" and a "score".
                if (_playerData != null && _playerData["id"].ToString() == user["id"].ToString())
                {
                    continue;
                }

                const int numLevels = 4;
                uint score = System.Convert.ToUInt32(entry["score"]);
                // Integer division, then modulo 4. Example: score 37 gives 3, so bin 3; 45 gives
                // 4, so bin 0; 9 gives bin 0. A negative score makes Convert.ToUInt32 throw.
                int level = (int)(score / UNLOCK_LEVEL_INTERVAL) % numLevels;

                if (binnedFriends.ContainsKey(level))
                {
                    List<object> tmpList = binnedFriends[level] as List<object>;
                    tmpList.Add(entry);
                    binnedFriends[level] = tmpList;
                }
                else
                {
                    List<object> tmpList = new List<object>();
                    tmpList.Add(entry);
                    binnedFriends.Add(level, tmpList);
                }
            }

            return binnedFriends;
        }
    }
}
