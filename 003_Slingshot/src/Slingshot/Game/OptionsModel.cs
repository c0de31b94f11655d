/*
 * Holds the player's options in memory (volume, share usage, push notifications) plus a
 * return-to-lobby flag and the current suite id, and writes the first three to disk.
 * initWithConfig copies values out of a loaded OptionsConfig, and the properties then read and
 * write only the private fields. saveConfig copies those fields back into the same config object
 * and serializes it with MSlotsProtoSerializer to a file in the injected app-data directory. So a
 * config must have been passed to initWithConfig, and _filePaths must be injected, before
 * saveConfig runs.
 */
using System;
using System.IO;

using Slingshot.Core;
using calvetra.cascade.proto;

using Slingshot.Game;

namespace Slingshot.Game {
	public class OptionsModel {
		public const string OPTIONS_CONFIG = "options_config";
		public const string OPTION_CONFIG_FILE_NAME = "options-config";

		/// <summary>
		/// These defaults stay in effect when initWithConfig receives null: volume 0, with share
		/// usage and push notes off.
		/// </summary>
		private float _volume = 0;
		private bool _shareUsage = false;
		private bool _pushNotes = false;

		/// <summary>
		/// Never persisted; it lives only in memory alongside currentSuiteId.
		/// </summary>
		private bool _returnToLobbyButtonEnabled = true; 

		private OptionsConfig _config;
		
		private String _configFile;
		private string _currentSuiteId;

		[Inject]
		public CascadeFilePaths _filePaths { get; set; }

		public OptionsModel() {

		}

		public void initWithConfig(OptionsConfig config) {
			_config = config;

			if (_config != null) {
				_volume = _config.volume;
				_shareUsage = _config.shareUsage;
				_pushNotes = _config.pushNotes;
			}
		}
		
		public void saveConfig() {
			// FileMode.Create truncates any existing file, so each save writes a complete new copy
			// rather than appending.
			FileStream stream = File.Open(configFile, FileMode.Create, FileAccess.Write);
			try {
				// Copies the live field values into the config object before serializing, because
				// the setters never touch _config.
				_config.volume = _volume;
				_config.pushNotes = _pushNotes;
				_config.shareUsage = _shareUsage;
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				serializer.Serialize(stream, _config);
			} catch (Exception e) {
			} finally {
				// Runs whether or not serialization throws, so the file handle is always released.
				// The empty catch means callers never see a failure.
				stream.Close();
			}
		}
		
		public float volume {
			get {
				return _volume;
			}
			set {
				_volume = value;
			}
		}
		
		public bool shareUsage {
			get {
				return _shareUsage;
			}
			set {
				_shareUsage = value;
			}
		}

		public bool pushNotes {
			get {
				return _pushNotes;
			}
			set {
				_pushNotes = value;
			}
		}

		public string configFile {
			get {
				if (_configFile != null) {
					return _configFile;
				}
				// The path is built once and cached, so a later change to appDataDirectory is not
				// picked up. For example, appDataDirectory "appData" gives
				// "appData/options-config".
				_configFile = _filePaths.appDataDirectory + "/" + OPTION_CONFIG_FILE_NAME;
				return _configFile;
			}
		}

		public bool returnToLobbyButtonEnabled {
			get {
				return _returnToLobbyButtonEnabled;
			}
			set {
				_returnToLobbyButtonEnabled = value;
			}
		}

		public string currentSuiteId {
			get {
				return _currentSuiteId;
			}
			set {
				_currentSuiteId = value;
			}
		}

		public OptionsConfig Config {
			get {
				return _config;
			}
		}
	}
}
