/*
 * No-op IVelvetGoogleGames used by GoogleGamesSetupCommand when running on an emulator. Every
 * query reports nothing available: not signed in, not connecting, no Google Plus app, null
 * achievements and an empty player ID. Every action method returns without doing anything, while
 * isSupported reports true. One instance is shared through create.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.impl;
using calvetra.cascade.proto;


namespace Slingshot.GoogleServices
{
	public class GoogleGamesEmulator : EventDispatcher, IVelvetGoogleGames 
	{
		private static GoogleGamesEmulator _instance;

		private GoogleGamesEmulator(string googleAppID)
		{ // constructor.
		} // constructor.

		public bool isSignedIn()
		{
			return false;
		} // function.
		
		public bool isConnecting()
		{
			return false;
		} // function.
		
		public void attemptAutoSignIn()
		{
		} // function.
		
		public bool isGooglePlusAppInstalled()
		{
			return false;
		} // function.

		/// <summary>
		/// Returns null rather than an empty array, so callers must check for null before indexing.
		/// </summary>
		public UnityEngine.SocialPlatforms.IAchievement[] getLoadedAchievements()
		{
			return null;
		} // function.
		
		public string getCurrentPlayerId()
		{
			return string.Empty;
		} // function.
		
		public void loadAchievements()
		{
		} // function.
		
		public void revealAchievement(string achievementId)
		{
		} // function.
		
		public void showAchievements()
		{
		} // function.
		
		public void incrementAchievement(Achievement achievement, string id, uint numSteps)
		{
		} // function.
		
		public void signIn(bool silent)
		{
		} // function.
		
		public void signOut()
		{
		} // function.
		
		public void unlockAchievement(string achievementId)
		{
		} // function.

		public void loadAuthToken()
		{
		} // function.

		public void loadQuests(int questFlags)
		{
		} // function.
		
		public void showQuests()
		{
		} // function.
		
		public void showQuest(string questId)
		{
		} // function.
		
		public void claimMilestone(string questId, string milestoneId)
		{
		} // function.
		
		public void updateMilestone(string eventId, uint numSteps)
		{
		} // function.

		public bool isSupported()
		{
			return true;
		} // function.

		public IVelvetGoogleGames games
		{ // properties.
			// Returns null until create has been called once.
			get { return _instance; } // get.
		} // properties.

		/** Creates a Velvet Google Games service for the app */
		public static IVelvetGoogleGames create(string googleAppID)
		{
			// Only the first call constructs an instance; later calls return it whatever ID they
			// pass.
			if (_instance == null)
			{ // create it.
				_instance = new GoogleGamesEmulator(googleAppID);
			} // if.

			return _instance;
		} // function.
	} // class.
}
