/*
 * Turns a flat map of string properties into typed build settings and exposes them read-only. init
 * must run first: it reads the version, the build flags and the region. It then picks ids specific
 * to region and platform by reading the region it has just stored, and BuildGlobalProperties
 * decides which platform branch runs. The has-properties treat null, empty and, for some ids, "0"
 * as unset, so callers can check those before using a value.
 */
using System;
using System.Collections.Generic;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class BuildConfigModel : BaseModel
    {
        #region Private Vars
        private string _clientVersion;
        private string _assetsVersion;
        private string _serverApiVersion;
        private string _buildChangelist;
        private bool _buildDevelopmentMode;
        private bool _buildDebugEnabled;
        private bool _buildIsKindle;
        private string _facebookAppId;
        private string[] _facebookAppPermissions = null;
        private string _devicePlatformRegion;
        
        private string _gcmSenderId;

        private string _dlcSuffix;
        private string _googleGamesAppId;
        private string _googleGamesOAuthId;
        private string _googleGamesWebClientId;
        private string _googleGamesClientSecret;
        private string _airshipKey;
        private string _airshipSecret;
        private string _matAdvertiserID;
        private string _matConversionKey;
        private string _matSiteId;
        private string _playHavenToken;
        private string _playHavenSecret;
        private string _environment;
        private string _bundleIdentifier;
        private string[] _blackListedDevices;
        private string _videoAdServiceAppId;
        private string _videoAdServiceAppKey;

        #endregion
		
        public BuildConfigModel() 
        {
        }
        /// <summary>
        /// Every key read here must exist, because the Dictionary indexer throws
        /// KeyNotFoundException for a missing one. Only keys inside a branch that does not run may
        /// be absent.
        /// </summary>
        public void init(Dictionary<string, string> properties)
        {
            _clientVersion = properties["client.version"];
            _buildChangelist = properties["build.changelist"];
            // Each flag is true only for the exact lowercase string "true"; "True" or "1" yields
            // false.
            _buildDevelopmentMode = properties["build.development.enabled"].Equals("true");
            _buildDebugEnabled = properties["build.debug.enabled"].Equals("true");
            _buildIsKindle = properties["build.isKindle"].Equals("true");
            
            _serverApiVersion = properties["server.api.version"];
            _assetsVersion = properties["assets.version"];
            
            _facebookAppId = properties["facebook.app.id"];
            // The check is against a null value, not a missing key. A comma list such as "a,b"
            // becomes two entries, with any spaces kept.
            _facebookAppPermissions = properties["facebook.app.permissions"] != null ? properties["facebook.app.permissions"].Split(','):null;
            // Only the exact value "row" selects REST_OF_WORLD; any other value, including "ROW",
            // falls to US.
            _devicePlatformRegion = ("row".Equals(properties["device.platform.region"]))?"REST_OF_WORLD":"US";
            _gcmSenderId = properties["gcm.sender.id"];
            _dlcSuffix = properties["dlc.suffix"];

            _matAdvertiserID = properties["mat.advertiser.id"];
            _matConversionKey = properties["mat.conversion.key"];

            _environment = properties["environment"];

            // These reads depend on _devicePlatformRegion already being set above, since
            // isDevicePlatformRegionUS reads that field.
            _googleGamesAppId = isDevicePlatformRegionUS ? properties["google.games.us.app.id"] : properties["google.games.row.app.id"];
            _googleGamesOAuthId = isDevicePlatformRegionUS ? properties["google.games.us.oauth.id"] : properties["google.games.row.oauth.id"];
            _googleGamesWebClientId = isDevicePlatformRegionUS ? properties["google.games.us.webclient.id"] : properties["google.games.row.webclient.id"];
            _googleGamesClientSecret = isDevicePlatformRegionUS ? properties["google.games.us.client.secret"] : properties["google.games.row.client.secret"];
            _airshipKey = isDevicePlatformRegionUS ? properties["airship.us.key"] : properties["airship.row.key"];
            _airshipSecret = isDevicePlatformRegionUS ? properties["airship.us.secret"] : properties["airship.row.secret"];

            // Within each region, Android and iOS set a site id, a token/secret pair and a
            // video-ad id/key. Any other platform sets only the site id and leaves the rest null,
            // so hasVideoAdServiceConfig is false there.
            if (isDevicePlatformRegionUS)
            {
                if (BuildGlobalProperties.isAndroid)
                {
                    _matSiteId = properties["mat.na.google.site.id"];
                    _playHavenToken = properties["playhaven.na.android.token"];
                    _playHavenSecret = properties["playhaven.na.android.secret"];
                    // "prod" and "stage" share the prod keys; any other environment, including
                    // null, uses the test keys.
                    if (_environment == "prod" || _environment == "stage")
                    {
                        _videoAdServiceAppId = properties["videoads.na.android.prod.appid"];
                        _videoAdServiceAppKey = properties["videoads.na.android.prod.secret"];
                    }
                    else
                    {
                        _videoAdServiceAppId = properties["videoads.na.android.test.appid"];
                        _videoAdServiceAppKey = properties["videoads.na.android.test.secret"];
                    }
                }
                else if (BuildGlobalProperties.isIOS)
                {
                    _matSiteId = properties["mat.na.ios.site.id"];
                    _playHavenToken = properties["playhaven.na.ios.token"];
                    _playHavenSecret = properties["playhaven.na.ios.secret"];
                    if (_environment == "prod" || _environment == "stage")
                    {
                        _videoAdServiceAppId = properties["videoads.na.ios.prod.appid"];
                        _videoAdServiceAppKey = properties["videoads.na.ios.prod.secret"];
                    }
                    else
                    {
                        _videoAdServiceAppId = properties["videoads.na.ios.test.appid"];
                        _videoAdServiceAppKey = properties["videoads.na.ios.test.secret"];
                    }
                }
                else
                {
                    _matSiteId = properties["mat.na.amazon.site.id"];
                }
            }
            else
            {
                if (BuildGlobalProperties.isAndroid)
                {
                    _matSiteId = properties["mat.row.google.site.id"];
                    _playHavenToken = properties["playhaven.row.android.token"];
                    _playHavenSecret = properties["playhaven.row.android.secret"];
                    if (_environment == "prod" || _environment == "stage")
                    {
                        _videoAdServiceAppId = properties["videoads.row.android.prod.appid"];
                        _videoAdServiceAppKey = properties["videoads.row.android.prod.secret"];
                    }
                    else
                    {
                        _videoAdServiceAppId = properties["videoads.row.android.test.appid"];
                        _videoAdServiceAppKey = properties["videoads.row.android.test.secret"];
                    }
                }
                else if (BuildGlobalProperties.isIOS)
                {
                    _matSiteId = properties["mat.row.ios.site.id"];
                    _playHavenToken = properties["playhaven.row.ios.token"];
                    _playHavenSecret = properties["playhaven.row.ios.secret"];
                    if (_environment == "prod" || _environment == "stage")
                    {
                        _videoAdServiceAppId = properties["videoads.row.ios.prod.appid"];
                        _videoAdServiceAppKey = properties["videoads.row.ios.prod.secret"];
                    }
                    else
                    {
                        _videoAdServiceAppId = properties["videoads.row.ios.test.appid"];
                        _videoAdServiceAppKey = properties["videoads.row.ios.test.secret"];
                    }
                }
                else
                {
                    _matSiteId = properties["mat.row.amazon.site.id"];
                }
            }

            _bundleIdentifier = properties["bundleidentifier"];
            // Splits on '/', so "a/b" gives two entries; a null value makes Split throw.
            _blackListedDevices = properties["blacklisted.devices"].Split('/');
        }
//	client version
        public string clientVersion
		{
			get 
			{ 
                return _clientVersion;
			}
		}

        /// <summary>
        /// Cuts at the first dash, so "1.4.2-SNAPSHOT" gives "1.4.2". With no dash, or a dash at
        /// index 0, the full string is returned.
        /// </summary>
        public string clientVersionWithSnapshotRemoved
        {
            get
            {
                int dashIndex = clientVersion.IndexOf("-");
                if (dashIndex > 0)
                {
                    return clientVersion.Substring(0, dashIndex);
                }
                return clientVersion;
            }
        }

        public string assetsVersion
		{
			get 
			{ 
				return _assetsVersion;
			}
		}
		
		public string serverApiVersion
		{
			get 
			{ 
				return _serverApiVersion;
			}
		}
		
		public string buildChangelist
		{
			get 
			{ 
				return _buildChangelist;
			}
		}
		
		public bool isDevelopmentBuild
		{
			get 
			{ 
				return _buildDevelopmentMode;
			}
		}

        public bool isDebugBuild
        {
            get
            {
                return _buildDebugEnabled;
            }
        }

        /// <summary>
        /// Comes from the "build.isKindle" property and is separate from
        /// BuildGlobalProperties.isKindle, which KillSwitchService reads.
        /// </summary>
        public bool isKindle
        {
            get
            {
                return _buildIsKindle;
            }
        }


        public string facebookAppId
		{
			get 
			{ 
				return _facebookAppId;
			}
		}
        public string[] facebookAppPermissions
        {
            get
            {
                return _facebookAppPermissions;
            }
        }
        public string devicePlatformRegion
        {
            get
            {
                return _devicePlatformRegion;
            }
        }
        /// <summary>
        /// Both region checks compare against the two strings that init stores, so before init both
        /// are false.
        /// </summary>
        public bool isDevicePlatformRegionUS
        {
            get
            {
                return "US".Equals(_devicePlatformRegion);
            }
        }
        public bool isDevicePlatformRegionROW
        {
            get
            {
                return "REST_OF_WORLD".Equals(_devicePlatformRegion);
            }
        }
        public string gcmSenderId
        {
            get
            {
                return _gcmSenderId;
            }
        }
        public string dlcSuffix
        {
            get
            {
                return _dlcSuffix;
            }
        }
        /// <summary>
        /// Joins the detected platform name and the suffix with an underscore, for example
        /// "Android_" followed by dlcSuffix.
        /// </summary>
        public string dlcName
        {
            get
            {
                return detectDlcPlatform() + "_" + _dlcSuffix;
            }
        }

        /// <summary>
        /// The emulator check comes first, so an emulator reports "PC" even when the Android or iOS
        /// flag is also set. Unknown platforms also get "PC".
        /// </summary>
        public string detectDlcPlatform()
        {
            if(BuildGlobalProperties.isRunningOnEmulator)
            {
                return "PC";
            }else if (BuildGlobalProperties.isAndroid)
            {
                return "Android";
            }else if (BuildGlobalProperties.isIOS)
            {
                return "iOS";
            }else
            {
                return "PC";
            }
        }
        /// <summary>
        /// An id counts as present only when it is non-null, non-empty and not the literal "0".
        /// </summary>
        public bool hasGoogleGamesOAuthId
        {
            get
            {
                return _googleGamesOAuthId != null && _googleGamesOAuthId.Equals(string.Empty) == false && _googleGamesOAuthId.Equals("0") == false;
            }
        }
        public string googleGamesOAuthId
        {
            get
            {
                return _googleGamesOAuthId;
            }
        }
        public string googleGamesAppId
        {
            get
            {
                return _googleGamesAppId;
            }
        }
        public bool hasGoogleGamesAppId
        {
            get
            {
                return _googleGamesAppId != null && _googleGamesAppId.Equals(string.Empty) == false && _googleGamesAppId.Equals("0") == false;
            }
        }
        public string googleGamesWebClientId
        {
            get
            {
                return _googleGamesWebClientId;
            }
        }
        public string googleGamesClientSecret
        {
            get
            {
                return _googleGamesClientSecret;
            }
        }
        public string airshipKey
        {
            get
            {
                return _airshipKey;
            }
        }
        public string airshipSecret
        {
            get
            {
                return _airshipSecret;
            }
        }
        /// <summary>
        /// Both the key and the secret must be non-null and non-empty.
        /// </summary>
        public bool hasAirshipConfig
        {
            get
            {
                return _airshipKey != null && _airshipSecret != null && _airshipKey.Equals(string.Empty) == false && _airshipSecret.Equals(string.Empty) == false;
            }
        }
		
		public string matAdvertiserID
		{
			get 
			{ 
				return _matAdvertiserID;
			}
		}
		
		/// <summary>
		/// Returns the value read from "mat.conversion.key".
		/// </summary>
		public string matConversionID
        {
			get 
			{ 
				return _matConversionKey;
			}
		}
		
		public string matSiteID
		{
			get 
			{ 
				return _matSiteId;
			}
		}
		
		public string playHavenToken
		{
			get 
			{ 
				return _playHavenToken;
			}
		}
		public string playHavenSecret
		{
			get 
			{ 
				return _playHavenSecret;
			}
		}
		public string environment
		{
			get 
			{ 
				return _environment;
			}
		}

		public string bundleIdentifier
		{
			get
			{
				return _bundleIdentifier;
			}
		}

        public string[] blackListedDevices
        {
            get
            {
                return _blackListedDevices;
            }
        }

		public string VideoAdServiceAppId
        {
			get 
			{ 
				return _videoAdServiceAppId;
			}
		}

		public string VideoAdServiceAppKey
        {
			get 
			{ 
				return _videoAdServiceAppKey;
			}
		}

        /// <summary>
        /// Needs both values to be non-null, but checks only the id for being non-empty.
        /// </summary>
        public bool hasVideoAdServiceConfig
        {
            get
            {
                return _videoAdServiceAppId != null && _videoAdServiceAppKey != null && _videoAdServiceAppId.Equals(string.Empty) == false;
            }
        }
    }
}
