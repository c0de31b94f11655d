/*
 * Event carrying the results of Google Games operations. The constants name sign-in, achievement,
 * leaderboard, score, auth token, quest and milestone outcomes, and the public fields hold the
 * data for whichever outcome is sent. Most constant values match their names, but
 * REATTEMPT_LOGIN_SUCCEEDED and REATTEMPT_LOGIN_FAILED are "RefreshTokenSucceeded" and
 * "RefreshTokenFailed", so listeners must match on those strings. Only achievementId has a setter;
 * it returns the same event so it can be chained after the constructor. clone and ToString simply
 * defer to DataEvent.
 */
using strange.extensions.dispatcher.eventdispatcher.impl;
using Slingshot.Core;

namespace Slingshot.GoogleServices
{
	public class GoogleGamesEvent : DataEvent
	{ // class.
		public const string SIGN_IN_SUCCEEDED = "SIGN_IN_SUCCEEDED";
		public const string SIGN_IN_FAILED = "SIGN_IN_FAILED";
		public const string SIGNED_OUT = "SIGNED_OUT";

		public const string UNLOCK_ACHIEVEMENT_SUCCEEDED = "UNLOCK_ACHIEVEMENT_SUCCEEDED";
		public const string UNLOCK_ACHIEVEMENT_FAILED = "UNLOCK_ACHIEVEMENT_FAILED";
		public const string INCREMENT_ACHIEVEMENT_SUCCEEDED = "INCREMENT_ACHIEVEMENT_SUCCEEDED";
		public const string INCREMENT_ACHIEVEMENT_FAILED = "INCREMENT_ACHIEVEMENT_FAILED";
		public const string REVEAL_ACHIEVEMENT_SUCCEEDED = "REVEAL_ACHIEVEMENT_SUCCEEDED";
		public const string REVEAL_ACHIEVEMENT_FAILED = "REVEAL_ACHIEVEMENT_FAILED";
		public const string ACHIEVEMENTS_VIEW_DISMISSED = "ACHIEVEMENTS_VIEW_DISMISSED";
		public const string LEADERBOARD_VIEW_DISMISSED = "LEADERBOARD_VIEW_DISMISSED";
		public const string LOAD_ACHIEVEMENTS_SUCCEEDED = "LOAD_ACHIEVEMENTS_SUCCEEDED";
		public const string LOAD_ACHIEVEMENTS_FAILED = "LOAD_ACHIEVEMENTS_FAILED";
		public const string LOAD_LEADERBOARD_METADATA_SUCCEEDED = "LOAD_LEADERBOARD_METADATA_SUCCEEDED";
		public const string LOAD_LEADERBOARD_METADATA_FAILED = "LOAD_LEADERBOARD_METADATA_FAILED";
		public const string SUBMIT_SCORE_SUCCEEDED = "SUBMIT_SCORE_SUCCEEDED";
		public const string SUBMIT_SCORE_FAILED = "SUBMIT_SCORE_FAILED";
		public const string LOAD_SCORES_SUCCEEDED = "LOAD_SCORES_SUCCEEDED";
		public const string LOAD_SCORES_FAILED = "LOAD_SCORES_FAILED";
		public const string LOAD_AUTH_TOKEN_SUCCEEDED = "LOAD_AUTH_TOKEN_SUCCEEDED";
		public const string LOAD_AUTH_TOKEN_FAILED = "LOAD_AUTH_TOKEN_FAILED";
		public const string LOAD_QUESTS_SUCCEEDED = "LOAD_QUESTS_SUCCEEDED";
		public const string LOAD_QUESTS_FAILED = "LOAD_QUESTS_FAILED";
		public const string CLAIM_MILESTONE_SUCCEEDED = "CLAIM_MILESTONE_SUCCEEDED";
		public const string CLAIM_MILESTONE_FAILED = "CLAIM_MILESTONE_FAILED";
		public const string UPDATE_MILESTONE_SUCCEEDED = "UPDATE_MILESTONE_SUCCEEDED";
		public const string UPDATE_MILESTONE_FAILED = "UPDATE_MILESTONE_FAILED";
		public const string QUEST_COMPLETED = "QUEST_COMPLETED";
		public const string QUESTS_VIEW_DISMISSED = "QUESTS_VIEW_DISMISSED";
		public const string REATTEMPT_LOGIN_SUCCEEDED = "RefreshTokenSucceeded";
		public const string REATTEMPT_LOGIN_FAILED = "RefreshTokenFailed";

		/// <summary>
		/// Payload fields are left at their defaults unless the dispatcher sets them; which ones
		/// are meaningful depends on the event type.
		/// </summary>
		public string failureReason;
		public int errorId;
		public string questId;
		public string achievementId;
		public uint numSteps;
		public uint score;
		public string leaderboardId;
		public string token;

		public GoogleGamesEvent(string type, bool bubbles = false, bool cancelable = false) : base(type, bubbles, cancelable)
		{ // constructor.
		} // constructor.

		// custom data setters.

		public GoogleGamesEvent setAchievementId(string id)
		{
			achievementId = id;
			return this;
		} // function.
		
		// overrides.

		public override DataEvent clone()
		{
			// Delegates to DataEvent.clone with no extra handling of this class's fields.
			return base.clone();
		} // function.

		public override string  ToString()
		{
		  return base.ToString();
		} // function.
	} // class.
}
