/*
 * Loads the audio configuration asset pack and, on success, sets up the GameAudioManager singleton
 * and loads the global and collectibles audio groups. Success and failure both end by dispatching
 * "GameInitEvents_Audio", so that event fires on either outcome.
 */
using strange.extensions.command.impl;
using Slingshot.Assets;
using Slingshot.Audio.Config;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.Audio
{
    public class InitGameAudioCommand : EventCommand
    {
        public const string START = "InitGameAudioCommand_START";
        public const string CONFIG_LOADED = "InitGameAudioCommand_configLoaded";
        public const string CONFIG_FAILED = "InitGameAudioCommand_configFailed";

        private const string AUDIO_CONFIG_PACK = "configAudio";
        private const string GLOBAL_AUDIO_GROUP = "globalAudio";
        private const string COLLECTIBLES_AUDIO_GROUP = "collectiblesAudio";

        [Inject]
        public AssetManager _assetManager { get; set; }

        [Inject]
        public IGame _game { get; set; }

        public override void Execute()
        {
            IAssetPack assetPack = _assetManager.getAssetPack(AUDIO_CONFIG_PACK);

            // AddOnce handlers are attached before enqueueing, so they are in place whenever the
            // pack finishes, and each fires at most once.
            assetPack.getLoadingSuccessSignal().AddOnce(onAudioConfigLoaded);
            assetPack.getLoadingFailureSignal().AddOnce(onAudioConfigFailed);

            _assetManager.enqueuePack(assetPack);
        }

        private void onAudioConfigLoaded(IAssetPack assetPack)
        {
			// setup runs before the CONFIG_LOADED dispatch and the loadGroup calls, so both see a
			// configured manager; the dispatch carries the injection binder as its payload.
			Singleton<GameAudioManager>.Instance.setup(new AudioDatabase(assetPack), _game);

            dispatcher.Dispatch(CONFIG_LOADED, injectionBinder);

            Singleton<GameAudioManager>.Instance.loadGroup(GLOBAL_AUDIO_GROUP);
            Singleton<GameAudioManager>.Instance.loadGroup(COLLECTIBLES_AUDIO_GROUP);

			dispatcher.Dispatch("GameInitEvents_Audio");
        }

        private void onAudioConfigFailed(IAssetPack assetPack)
        {
            // No audio groups are loaded on failure.
            Logger.LogError(LogGroups.Audio, "Failed to load audio database!");
            dispatcher.Dispatch("GameInitEvents_Audio");
        }
    }
}
