/*
 * Loads localization from the asset pack and signals that the localization step of game start is
 * done once a language has been set. The listener is registered before initialisation starts, so a
 * language change raised while the pack loads is still caught.
 */
namespace Slingshot.Game
{
    using UnityEngine;
    using strange.extensions.command.impl;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using Slingshot.Assets;
    using Slingshot.Core;



    public class InitLocalizationFromAssetPackCommand : EventCommand
    {
        private LocalizationService _localizationManager;
        private AssetManager _assetManager;

        public InitLocalizationFromAssetPackCommand(LocalizationService localizationManager, AssetManager assetManager)
        {
            _localizationManager = localizationManager;
            _assetManager = assetManager;
        }

        public override void Execute()
        {
            dispatcher.AddListener("LocalizationEvent_LANGUAGE_CHANGED", onLanguageChanged);

            _localizationManager.initFromLocalizationAssetPack(_assetManager);
        }

        private void onLanguageChanged(IEvent localizationEvent)
        {
            // The listener removes itself first, so the init event is sent only for the first
            // language change and later changes don't repeat it.
            dispatcher.RemoveListener("LocalizationEvent_LANGUAGE_CHANGED", onLanguageChanged);
            dispatcher.Dispatch("GameInitEvents_LocalizationManager", new DataEvent("GameInitEvents_LocalizationManager", false, null));
        }
    }
}
