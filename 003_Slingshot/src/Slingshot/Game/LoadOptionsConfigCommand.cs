/*
 * Loads the player's options into OptionsModel, trying three sources in order: the local config
 * file, then a file at the AIR-build path worked out by MigrateAIRBuildOptionsConfigSuccess, then
 * a config fetched through ConfigService. Whichever source succeeds stores its OptionsConfig in
 * _config. It then applies it to the model and the global audio volume through
 * applyOptionConfigsToGame, and dispatches the init event.
 */
using UnityEngine;
using calvetra.cascade.proto;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Audio;

using System.Xml.Serialization;


using System.IO;
using ProtoBuf;


namespace Slingshot.Game
{
	internal class LoadOptionsConfigCommand : EventCommand
	{
		[Inject]
		public OptionsModel _optionsModel { get; set; }
		
		[Inject]
		public ConfigService _configService { get; set; }
		
		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }

		private OptionsConfig _config;
		
		public override void Execute()
		{
			if (File.Exists(_optionsModel.configFile))
			{
				OptionsConfig optionsConfig = new OptionsConfig();
				using (FileStream file = File.Open(_optionsModel.configFile, FileMode.Open, FileAccess.Read))
				{
					try
					{
						MSlotsProtoSerializer protoSerializer = new MSlotsProtoSerializer();
						// Deserialization fills the pre-created instance in place; an exception
						// here or in the apply and dispatch steps lands in the catch.
						protoSerializer.Deserialize(file, optionsConfig, typeof(OptionsConfig));
						
						_config = optionsConfig;
						applyOptionConfigsToGame();
						
						dispatcher.Dispatch("event_playhaven_init", new DataEvent("event_playhaven_init", false, null));
					}
					catch
					{
						// _config is still null when deserialization itself failed, so a remote
						// config is requested; if it was set, the failure came after applying and
						// no fetch is made. Either way the local file is deleted.
						if (_config == null)
						{
							_configService.getConfig("options_config", typeof(OptionsConfig), onConfigSuccess, null, false);
						}
						File.Delete(_optionsModel.configFile);
					}
					finally
					{
						file.Close();
					}
				}
			}
			else
			{
				// True means the migrated config was already applied and the init event
				// dispatched, so the remote fetch is skipped.
				if(MigrateAIRBuildOptionsConfigSuccess() == true)
				{
					return;
				}
				
				_configService.getConfig("options_config", typeof(OptionsConfig), onConfigSuccess, null, false);
			}
		}

		private void onConfigSuccess(IEvent e)
		{
			ConfigRequestState state = e.data as ConfigRequestState;
			OptionsConfig config = state.returnData as OptionsConfig;

			_config = config;
			applyOptionConfigsToGame();

			dispatcher.Dispatch("event_playhaven_init", new DataEvent("event_playhaven_init", false, null));
		}
		
		private void applyOptionConfigsToGame()
		{
			_optionsModel.initWithConfig(_config);
			Singleton<GameAudioManager>.Instance.globalVolume = _optionsModel.volume;
		}
		
		public bool MigrateAIRBuildOptionsConfigSuccess()
		{
			// On an emulator no migration is tried, so Execute falls back to the remote config.
			if (BuildGlobalProperties.isRunningOnEmulator)
			{
				return false;
			}
			
			string optionsConfigPath = string.Empty;
			if(BuildGlobalProperties.isAndroid)
			{
				// Example: bundle identifier "com.studio.my_app" gives
				// "/data/data/com.studio.my_app/com.studio.my-app/Local
				// Store/app-data/options-config"; the second folder starts at the first "com" and
				// has underscores turned into dashes.
				int startindexOfDomainName = _buildConfigModel.bundleIdentifier.IndexOf("com", 0);
				string subTextFromStartIndex = _buildConfigModel.bundleIdentifier.Substring(startindexOfDomainName);
				string replaceUnderssocreWithDash = subTextFromStartIndex.Replace("_", "-");
				string dataFolderPathBeforeBundleIdentifier = "/data/data/" + _buildConfigModel.bundleIdentifier + "/" + replaceUnderssocreWithDash + "/Local Store/app-data/";
				optionsConfigPath = dataFolderPathBeforeBundleIdentifier + "options-config";
			}
			else
			{
				string dataFolderPath = UnityEngine.Application.temporaryCachePath;
				// The path is cut just before "Caches", so ".../Library/Caches" becomes
				// ".../Library/", and the Application Support folder is appended to that.
				int indexOfCaches = dataFolderPath.IndexOf("Caches");
				dataFolderPath = dataFolderPath.Substring(0, indexOfCaches);
				dataFolderPath = dataFolderPath+ "Application Support/" + _buildConfigModel.bundleIdentifier +"/Local Store/app-data/" ;
				optionsConfigPath = dataFolderPath + "options-config";
			}
			if (File.Exists(optionsConfigPath))
			{
				OptionsConfig optionsConfig = new OptionsConfig();
				using (FileStream file = File.Open(optionsConfigPath, FileMode.Open, FileAccess.Read))
				{
					try
					{
						MSlotsProtoSerializer protoSerializer = new MSlotsProtoSerializer();
						protoSerializer.Deserialize(file, optionsConfig, typeof(OptionsConfig));
						
						_config = optionsConfig;
						applyOptionConfigsToGame();
						_optionsModel.saveConfig();
						dispatcher.Dispatch("event_playhaven_init", new DataEvent("event_playhaven_init", false, null));
						return true;
					}
					catch
					{
						File.Delete(_optionsModel.configFile);
					}
					finally
					{
						file.Close();
					}
				}
			}
			return false;
		}
	}
}
