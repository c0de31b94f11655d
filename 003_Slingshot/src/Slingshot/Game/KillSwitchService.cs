/*
 * Holds on/off switches for game features, each readable and writable, with no notification on
 * change. Most start on. _wwceEnabled starts false by default, and _gpgsSigninFtueEnabled and
 * _rateMyAppEnabled start explicitly false. Two getters also consult
 * BuildGlobalProperties.isKindle, which is separate from BuildConfigModel.isKindle.
 */
using strange.extensions.signal.impl;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class KillSwitchService
    {
        private bool _tntAuthEnabled = true;
        private bool _collectiblesEnabled = true;
        private bool _googleGamesBrowserLoginEnabled = true;
        private bool _tournamentsEnabled = true;
        private bool _questsEnabled = true;
        private bool _playHavenEnabled = true;
        /// <summary>
        /// Left unassigned, so it starts false like any unset bool field.
        /// </summary>
        private bool _wwceEnabled;
        private bool _gpgsSigninFtueEnabled = false;
        private bool _rateMyAppEnabled = false;
        private bool _jackpotsEnabled = true;
        private bool _miniStoreEnabled = true;
        private bool _softRestartEnabled = true;
        private bool _videoAdsEnabled = true;
        private bool _msafeEnabled = true;

        public KillSwitchService()
        {
        }

        public bool tntAuthEnabled
        {
            get { return _tntAuthEnabled; }
            set { _tntAuthEnabled = value; }
        }

        public bool collectiblesEnabled
        {
            get { return _collectiblesEnabled; }
            set { _collectiblesEnabled = value; }
        }

        public bool googleGamesBrowserLoginEnabled
        {
            get { return _googleGamesBrowserLoginEnabled; }
            set { _googleGamesBrowserLoginEnabled = value; }
        }
        
        public bool tournamentsEnabled
        {
            get { return _tournamentsEnabled; }
            set { _tournamentsEnabled = value; }
        }

        public bool jackpotsEnabled
        {
            get { return _jackpotsEnabled; }
            set { _jackpotsEnabled = value; }
        }

        public bool questsEnabled
        {
            get { return _questsEnabled; }
            set { _questsEnabled = value; }
        }
        
        public bool playHavenEnabled
        {
            // On Kindle builds this reads false whatever was set. The setter still stores the
            // value, and that value is returned only when isKindle is false.
            get { return BuildGlobalProperties.isKindle ? false : _playHavenEnabled; }
            set { _playHavenEnabled = value; }
        }
        
        public bool wwceEnabled
        {
            get { return _wwceEnabled; }
            set { _wwceEnabled = value; }
        }

        public bool gpgsSigninFtueEnabled
        {
            // Has the same Kindle override as playHavenEnabled.
            get { return BuildGlobalProperties.isKindle ? false : _gpgsSigninFtueEnabled; }
            set { _gpgsSigninFtueEnabled = value; }
        }

        public bool rateMyAppEnabled
        {
            get { return _rateMyAppEnabled; }
            set { _rateMyAppEnabled = value; }
        }

        public bool miniStoreEnabled
        {
            get { return _miniStoreEnabled; }
            set { _miniStoreEnabled = value; }
        }

        public bool softRestartEnabled
        {
            get { return _softRestartEnabled; }
            set { _softRestartEnabled = value; }
        }

        public bool videoAdsEnabled
        {
            get { return _videoAdsEnabled; }
            set { _videoAdsEnabled = value; }
        }

        public bool mSafeEnabled
        {
            get { return _msafeEnabled; }
            set { _msafeEnabled = value; }
        }
    }
}
