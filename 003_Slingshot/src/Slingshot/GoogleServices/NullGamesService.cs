/*
 * Implements the same four interfaces as GoogleGamesService but does nothing. Every query reports
 * not installed, unsupported, unavailable or signed out, so a holder of these interfaces can use
 * it in place of GoogleGamesService and get no effects and no events.
 */
using calvetra.cascade.proto;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
	public class NullGamesService : IAchievementsService, IGoogleGamesService, ILoginEndpoint, IQuestsService
	{
		public NullGamesService()
		{}

		public void setup(IVelvetGoogleGames googleGames){}
		public void trySignIn(){}
		public void init(){}
		public bool isGooglePlusAppInstalled(){return false;}

        public void refreshAccessToken(){}

        public bool isGooglePlusSupported {get {return false;}}

        public void showQuests(){}
        public void showQuest(string questId){}

		public void claimMilestone(string questId, string milestoneId){}
		public void incrementMilestone(string id, uint progress){}

        // ILoginServices
		public bool isAvailable { get { return false; } }
		public void showAchievements(){}
		public void unlockAchievement(string id){}
		public void incrementAchievement(Achievement achievement, string id, uint progress){}
		public void flushAchievementProgress(){}
		public void revealAchievement(string id){}

        // IAccountServices
		public void logIn(){}
		public void logOut(){}

        public bool isLoggedIn { get { return false; } }
		/// <summary>
		/// Returns string.Empty, not null, so callers never get a null token from this class.
		/// </summary>
		public string accessToken {get{return string.Empty;}}
        public string accountId
        {
            get { return string.Empty; }
            set { }
        }

		/// <summary>
		/// Returns null rather than an endpoint type, so comparisons against
		/// LoginEndpointType.GOOGLE or any other type fail.
		/// </summary>
		public LoginEndpointType endpointType{get{return null;}}
	}
}
