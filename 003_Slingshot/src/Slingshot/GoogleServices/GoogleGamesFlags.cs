/*
 * Decides whether the game should try Google sign-in, and stores that the decision has been made.
 * The singleton reads the stored string once, on first access. Callers set the upgrade flag and
 * the previous-Google-login flag first, then call CheckForGoogleLogin. That method works out an
 * answer only while the value is empty, then writes "False" so that later runs skip the check.
 */
using System;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    public class GoogleGamesFlags
    {
        const string GOOGLE_LOGIN_FLAG = "GoogleLoginCheckFlag";
        PersistentKeyStringValue _persistentKeyStringValue;

        /// <summary>
        /// Empty until decided. Afterwards it holds "True" or "False" from Convert.ToString, which
        /// Convert.ToBoolean reads back.
        /// </summary>
        string _checkForGoogleLogin;
        bool _wasUpgradeFromOlderClient;
        bool _wasLoggedIntoGoogle;

        GoogleGamesFlags()
        {
            _persistentKeyStringValue = new PersistentKeyStringValue(GOOGLE_LOGIN_FLAG);
            _checkForGoogleLogin = _persistentKeyStringValue.value;
        }

        static GoogleGamesFlags _instance = null;
        public static GoogleGamesFlags Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GoogleGamesFlags();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Precedence: FB.IsLoggedIn forces false; otherwise a previous Google login or an upgrade
        /// gives true; otherwise false. Example: first run after an upgrade with FB signed out
        /// returns true, but "False" is stored, so the next launch returns false.
        /// </summary>
        public bool CheckForGoogleLogin()
        {
            // If the check has not been made yet.
            if (String.IsNullOrEmpty(_checkForGoogleLogin))
            {
                // Never check Google for user that has already connected with FB.
                if (FB.IsLoggedIn)
                {
                    _checkForGoogleLogin = Convert.ToString(false);

                }
                else if (_wasLoggedIntoGoogle)
                {
                    _checkForGoogleLogin = Convert.ToString(true);
                }
                // Check if coming from older client version.  Login again and continue to save flag.
                else if (_wasUpgradeFromOlderClient)
                {
                    _checkForGoogleLogin = Convert.ToString(true);
                }
                else
                {
                    _checkForGoogleLogin = Convert.ToString(false);
                }

                SetCheckedFlag();
            }

            return Convert.ToBoolean(_checkForGoogleLogin);
        }

        /// <summary>
        /// Stores "False" rather than the answer just computed, so every later instance starts with
        /// the question settled as false.
        /// </summary>
        private void SetCheckedFlag()
        {
            _persistentKeyStringValue.value = Convert.ToString(false);
        }

        public void SetOlderClientUpgradeFlag()
        {
            _wasUpgradeFromOlderClient = true;
        }

        public void SetWasGoogleLoggedInFlag(AuthPersistentExternalLoginFlags externalLoginFlags)
        {
            _wasLoggedIntoGoogle = externalLoginFlags.isEndpointEnabled(LoginEndpointType.GOOGLE);
        }
    }

}
