/*
 * Loads a picker screen's assets. init first runs the base setup and then looks up the picker
 * config by the screen key. The asset-pack and audio-pack lists both read that config, so init
 * must come before them. Loading is a single loadAssetsAndAudio step.
 */
using System;
using Slingshot.Assets;
using System.Collections.Generic;
using Slingshot.Core;
using strange.extensions.context.api;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// ATW picker prefab loader.
	/// </summary>
	public class ATWPickerLoader : ScreenLoaderBase
	{
		private ATWPickerConfig _atwPickerConfig;

		public ATWPickerLoader (AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap, ConfigService configService) :
			base(assetManager, cascadeConfig, classMap, configService)
		{  
		}

		public override void init(string value)
		{
			base.init(value);

			string freeSpinPickerConfigId = _screenKey;
			// The screen key also serves as the picker config id.
			_atwPickerConfig = _cascadeConfigModel.getATWPickerConfigById(freeSpinPickerConfigId);
		}

		protected override List<string> getAssetPackNames()
		{
			return new List<string>
			{
				_atwPickerConfig.avatarPack,
				_atwPickerConfig.layoutPack,
				_atwPickerConfig.resourcesPack
			}; 
		}

		protected override List<Action> getLoadSteps()
		{
			return new List<Action>
			{
				loadAssetsAndAudio
			};
		}

		protected override List<string> getAudioPackNames()
		{
			return new List<string>
			{
				_atwPickerConfig.audioPack
			};
		}
	}
}
