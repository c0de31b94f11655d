/*
 * Holds a viral configuration supplied from outside, together with the player's fan-page settings,
 * which are stored as a protobuf file. The constructor reads the settings file from the app data
 * directory and falls back to empty settings. The viralConfig setter must be called before any
 * store, fan-page id or reminder lookup, because those read _viralConfig directly.
 * updateFanPageSettings changes the in-memory list and then writes the whole settings object back
 * to disk.
 */
namespace Slingshot.Game
{
	using System;

	using UnityEngine;
	
	using calvetra.cascade.config.viral;
	using Network = calvetra.cascade.config.viral.Network;

	public class ViralModel
	{
		public const string VIRAL_SETTINGS_FILENAME = "viral_settings.pb";
		
		private ViralConfig _viralConfig;
		private ViralSettings _viralSettings;
		
		private CascadeFilePaths _filePaths;
		
		public ViralModel (CascadeFilePaths filePaths)
		{
			this._filePaths = filePaths;
			this._viralSettings = this.loadProtoFile(VIRAL_SETTINGS_FILENAME);
		}
		
		/// <summary>
		/// Linear search that returns the url of the first store entry whose type matches; an
		/// unmatched type or an empty list gives String.Empty rather than null.
		/// </summary>
		public string getStore(AppStoreType storeType)
		{
			string tempStoreUrl = String.Empty;
			
			//Search for the config in the array
			int storeArraySize = this._viralConfig.appStores.Count;
			for (int idx = 0; idx < storeArraySize; idx++)
			{
				if(this._viralConfig.appStores[idx].type == storeType)
				{
					tempStoreUrl = this._viralConfig.appStores[idx].url;
					break;
				}
			}
			return tempStoreUrl;
		}
		
		/// <summary>
		/// Same search over the config's fanPages, returning the page id of the first entry for the
		/// network, or String.Empty.
		/// </summary>
		public String getFanPageId(Network network)
		{
			String tempPageId = String.Empty;
			
			//Search for the page id for the requested social type
			int fanPageArraySize = this._viralConfig.fanPages.Count;
			for (int idx = 0; idx < fanPageArraySize; idx++)
			{
				if(this._viralConfig.fanPages[idx].network == network)
				{
					tempPageId = this._viralConfig.fanPages[idx].pageId;
					break;
				}
			}
			return tempPageId;
		}
		
		/// <summary>
		/// Matches on network only, so when one network has entries for several regions the first
		/// stored entry wins; returns null when nothing matches.
		/// </summary>
		public FanPageSettings getFanPageSettings(Network network)
		{
			//Search for the page id for the requested social type
			int fanPageArraySize = this._viralSettings.fanPages.Count;
			
			for (int idx = 0; idx < fanPageArraySize; idx++)
			{
				if(this._viralSettings.fanPages[idx].network == network)
				{
					return this._viralSettings.fanPages[idx];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Entries are keyed by network and region together. With an entry for network N in region
		/// A, an update for N in region B is appended, giving two entries, while
		/// getFanPageSettings(N) still returns the region A entry. A match on both is replaced in
		/// place. Either way the full settings are written to disk.
		/// </summary>
		public void updateFanPageSettings( FanPageSettings settings )
		{
			int setIdx = -1;
			
			int pageCount = this._viralSettings.fanPages.Count;
			FanPageSettings tempSetting = null;
			for(int idx = 0; idx < pageCount; idx++)
			{
				tempSetting = this._viralSettings.fanPages[idx];
				if(tempSetting.network == settings.network && tempSetting.region == settings.region)
				{
					setIdx = idx;
					break;
				}
			}
			
			if(setIdx == -1)
			{
				this._viralSettings.fanPages.Add(settings);
			}
			else
			{
				//Update the entry
				this._viralSettings.fanPages[setIdx] = settings;
			}
			
			this.flushSettings();
		}
		
		public ulong rateReminderDuration
		{
			get { return this._viralConfig.rateReminderDuration; }
		}
		
		public ulong likeReminderDuration
		{
			get { return this._viralConfig.likeReminderDuration; }
		}
		
		public ViralConfig viralConfig
		{
			set { this._viralConfig = value; }
		}
		
		public void flushSettings()
		{
			this.writeProtoFile(VIRAL_SETTINGS_FILENAME, this._viralSettings);
		}
		
		private void writeProtoFile(string filename, ViralSettings viralSettings)
		{
			ProtobufMessageUtils.writeToFile(filename, this._filePaths.appDataDirectory, viralSettings);
		}
		
		private ViralSettings loadProtoFile(string filename)
		{  
			ViralSettings config = null;
            // A null result, or any object that is not a ViralSettings (the cast uses as), is
            // replaced with fresh empty settings, so the fanPages list is usable after a failed
            // read.
            config = ProtobufMessageUtils.readFromFile(filename, this._filePaths.appDataDirectory, typeof(calvetra.cascade.config.viral.ViralSettings)) as ViralSettings;
            if(config == null)
			{
				config = new ViralSettings();
			}
			return config;
		}
	}
}
