/*
 * Loads the build-config text resource, parses its key=value lines into a dictionary and
 * initializes BuildConfigModel with it. It then copies the Google Play Games ids from the model
 * into GooglePlayGames.GameInfo and selects the server environment. On development builds, a cheat
 * environment stored in PlayerPrefs takes precedence.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class LoadBuildConfigCommand : EventCommand
    {
        private const string BUILD_CONFIG_PATH = "Config/build-config";
        public const string BUILD_CONFIG_LOADED = "BuildConfigLoaded";

        private BuildConfigModel _buildConfig;

        public LoadBuildConfigCommand(BuildConfigModel buildConfig)
        {
            _buildConfig = buildConfig;
        }
        
        public override void Execute()
        {
            // Resources.Load reads the asset at Config/build-config under a Resources folder; its
            // text is parsed synchronously.
            TextAsset config = (TextAsset)Resources.Load(BUILD_CONFIG_PATH);
            onComplete(config.text);
        }
        
        private void onComplete(string config)
        {
            // parse
            Regex replaceLineEndings = new Regex(@"\r\n");
            // CRLF pairs become LF so the split below yields one entry per line.
            string resultString = replaceLineEndings.Replace(config, "\n");
            
            string[] settings = resultString.Split('\n');
            Dictionary<string, string> output = new Dictionary<string,string>();
            
            foreach (string setting in settings)
            {
                // Skips blank lines, including the empty entry left after a trailing newline.
                if (string.IsNullOrEmpty(setting))
                    continue;
                    
                // Only pair[0] and pair[1] are used, so "a=b=c" stores key "a" with value "b".
                string[] pair = setting.Split('=');
                string value = pair[1];
                int carriageIndex = value.IndexOf('\r');
                // Only the first '\r' in a value is removed.
                if (carriageIndex >= 0)
                {
                	value = value.Remove(carriageIndex, 1);
                }
                
                // Dictionary.Add throws on a repeated key, so each key may appear only once in the
                // file.
                output.Add(pair[0], value);
            }

            _buildConfig.init(output);
            updateGooglePlayServicesGameInfo();

            string mobileCheatEnvironment = null;
            if (_buildConfig.isDevelopmentBuild)
            {
                // Only development builds read the cheat key. PlayerPrefs.GetString gives an empty
                // string when the key is absent, which falls back to the build config's
                // environment.
                mobileCheatEnvironment = PlayerPrefs.GetString(ServerEnvironment.CHEAT_ENVIRONMENT_KEY);
            }
            
            ServerEnvironment.setCurrentEnvironment( string.IsNullOrEmpty(mobileCheatEnvironment) ? _buildConfig.environment : mobileCheatEnvironment);
        }

        private void updateGooglePlayServicesGameInfo()
        {
            GooglePlayGames.GameInfo.ApplicationId = _buildConfig.googleGamesAppId;
            GooglePlayGames.GameInfo.IosClientId = _buildConfig.googleGamesOAuthId;
            GooglePlayGames.GameInfo.WebClientId = _buildConfig.googleGamesWebClientId;
        }
    }
}
