/*
 * Contract for a Google games client that is also an event dispatcher. It exposes sign-in state
 * and control, the current player id, auth token and achievement loading, reveal, increment and
 * unlock of achievements, and quest display, claiming and milestone updates.
 */
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
	public interface IVelvetGoogleGames : strange.extensions.dispatcher.api.IDispatcher, strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher
	{
		bool isSignedIn();
		void signIn(bool silent);
		void signOut();
		string getCurrentPlayerId();
		UnityEngine.SocialPlatforms.IAchievement[] getLoadedAchievements();
		void loadAuthToken();
		void loadAchievements();
		void revealAchievement(string achievementId);
		void showAchievements();
		/// <summary>
		/// Takes both the Achievement message and a separate id string along with the step count.
		/// </summary>
		void incrementAchievement(calvetra.cascade.proto.Achievement achievement, string id, uint numSteps);
		void unlockAchievement(string achievementId);
		bool isGooglePlusAppInstalled();
		void loadQuests(int questFlags);
		void showQuests();
		void showQuest(string questId);
		void claimMilestone(string questId, string milestoneId);
		/// <summary>
		/// Milestone progress is keyed by an event id, unlike claimMilestone, which takes quest and
		/// milestone ids.
		/// </summary>
		void updateMilestone(string eventId, uint numSteps);
		void attemptAutoSignIn();
		bool isConnecting();
	}
}
