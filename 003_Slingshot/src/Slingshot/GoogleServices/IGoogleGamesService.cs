/*
 * Combines the achievements, login and quests contracts with Google games setup, taking an
 * IVelvetGoogleGames through setup and offering sign-in, init and token refresh.
 */
using Slingshot.Game;
using UnityEngine.SocialPlatforms;

namespace Slingshot.GoogleServices
{
    public interface IGoogleGamesService : IAchievementsService, ILoginEndpoint, IQuestsService
    {
        void setup(IVelvetGoogleGames googleGames);
        void trySignIn();
        void init();
        bool isGooglePlusAppInstalled();
        void refreshAccessToken();
        bool isGooglePlusSupported { get; }
    }
}
