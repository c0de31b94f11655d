/*
 * Loads the asset packs a View needs and then builds its asset instances. loadAssets parses
 * metadata from the target, collects the distinct pack names its asset references mention, and
 * counts them. Already-loaded packs are counted at once, and the rest are queued on the asset
 * manager. Once the loaded count equals the total, View.signalAssetsLoaded is dispatched.
 * injectTarget then builds instances through an InstanceBuilderDirector and ends in exactly one of
 * signalCompleted or signalFailed, after which both signals drop their listeners.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.signal.impl;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Torlador.Assets {
    public partial class AssetInjector : IAssetInjector {

        private View _target;
        private IAssetManager _assetManager;
        private AssetTargetRegistry _targetRegistry;
        
        private IInstanceBuilderDirector _builderDirector;
        
        /// <summary>
        /// Metadata list parsed from the target, which every later step reads.
        /// </summary>
        private BetterList<AssetMetadata> _metadata;
        /// <summary>
        /// Maps each metadata name to its metadata; a repeated name keeps the last entry.
        /// </summary>
        private Dictionary<string, IAssetMetadata> _metadataByName;

        /// <summary>
        /// Each distinct pack name maps to the pack object obtained from the asset manager.
        /// </summary>
        private Dictionary<string, IAssetPack> _assetsPacks;
        /// <summary>
        /// Records the names already counted as loaded, so a pack reported twice raises
        /// _loadedPacks only once.
        /// </summary>
        private Dictionary<string, bool> _loadedAssetPacks;

        /// <summary>
        /// Loading is complete when _loadedPacks equals _totalPacks; with no packs both stay 0, so
        /// loadAssets reports completion immediately.
        /// </summary>
        private uint _totalPacks;
        private uint _loadedPacks;
        
        private Signal<IAssetInjector> _signalCompleted = new Signal<IAssetInjector>();
        private Signal<IAssetInjector, string> _signalFailed = new Signal<IAssetInjector, string>();
        
        public AssetInjector(View target, IAssetManager assetManager, AssetTargetRegistry targetRegistry) {
            _target = target;
            _assetManager = assetManager;
            _targetRegistry = targetRegistry;
            _assetsPacks = new Dictionary<string, IAssetPack>();
            _loadedAssetPacks = new Dictionary<string, bool>();
            _totalPacks = 0;
            _loadedPacks = 0;
            _metadataByName = new Dictionary<string, IAssetMetadata>();
        }

        /// <summary>
        /// The order matters: discoverAssetRequirements and validateAssetInjectorIsRegistered both
        /// read _metadata, which parseMetadata fills.
        /// </summary>
        public void loadAssets() {
            parseMetadata();
            validateAssetInjectorIsRegistered();
            discoverAssetRequirements();
            
            if(!areAssetsLoaded()) {
                preloadAssets();
            } else {
                _target.setAssetPacks(_assetsPacks);
                View.signalAssetsLoaded.Dispatch(this,_target);
            }
        }
   
       /// <summary>
       /// If packs are still loading, this returns without building anything and dispatches
       /// nothing.
       /// </summary>
       public void injectTarget() {
            if(areAssetsLoaded()) {
                createAllInstances();
            }
        }
        
        protected void validateAssetInjectorIsRegistered() {
            if (Slingshot.Core.BuildGlobalProperties.isDebug && _metadata.size > 0) {
                Type targetClass = _target.GetType();
                if (!_targetRegistry.isTargetRegistered(targetClass)) {
                }
            }
        }

        protected void parseMetadata() {
            _metadata = AssetMetadata.parseMetadata(_target);
        }

        protected void discoverAssetRequirements() {
            for(int i = 0; i < _metadata.size; i++) {
                IAssetMetadata metadata = _metadata[i];
                IAssetReference assetReference  = metadata.getAssetReference(_target);
                if(assetReference != null && assetReference.pack != null) {
                    // A pack field of "ui,common" yields two names; the parts are not trimmed, so
                    // "ui, common" yields " common".
                    string[] packs = assetReference.pack.Split(',');

                    for(uint j = 0; j < packs.Length; j++) {
                        addAssetPack(packs[j]);
                    }
                }
                // Indexer assignment overwrites a duplicate name instead of throwing as Add would.
                _metadataByName[metadata.name] = metadata;
            }
        }

        /// <summary>
        /// getAssetPack is called once per distinct name, and only distinct names increase
        /// _totalPacks.
        /// </summary>
        protected void addAssetPack(string packageName) {
            if(!_assetsPacks.ContainsKey(packageName)) {
                IAssetPack pack = _assetManager.getAssetPack(packageName);
                _assetsPacks.Add(packageName, pack);
                _totalPacks++;
            }
        }

        private bool areAssetsLoaded() {
            return _loadedPacks == _totalPacks;
        }

        /// <summary>
        /// Example: with three packs of which one is already loaded, _loadedPacks becomes 1 in this
        /// loop and completion waits for the two queued packs. If every pack is already loaded,
        /// completion is dispatched from inside this loop.
        /// </summary>
        private void preloadAssets() {
            IAssetPack assetPack;
            foreach(var pack in _assetsPacks) {
                assetPack = pack.Value;
                
                if(assetPack.isLoaded()) {
                    handleAssetPackLoaded(assetPack);
                } else {
                    // Both listeners are AddOnce, and whichever one fires removes the other, so
                    // each pack reports to this injector at most once.
                    assetPack.getLoadingSuccessSignal().AddOnce(handleAssetPackLoaded);
                    assetPack.getLoadingFailureSignal().AddOnce(handleAssetPackLoadFailed);
                    _assetManager.enqueuePack(assetPack);
                }
            }
        }

        private void handleAssetPackLoaded(IAssetPack assetPack) {
            
            // Dropping the failure listener keeps a pack already counted as loaded from also
            // reporting failure here.
            assetPack.getLoadingFailureSignal().RemoveListener(handleAssetPackLoadFailed);
            
            if(!_loadedAssetPacks.ContainsKey(assetPack.getName())) {
                _loadedAssetPacks.Add(assetPack.getName(), true);
                _loadedPacks++;
            }
            
            if(areAssetsLoaded()) {
                _target.setAssetPacks(_assetsPacks);
                View.signalAssetsLoaded.Dispatch(this,_target);
            }
        }

        /// <summary>
        /// A failure logs and dispatches failure; _loadedPacks never reaches _totalPacks, so
        /// completion is not dispatched.
        /// </summary>
        private void handleAssetPackLoadFailed(IAssetPack assetPack) {
            // Removing the success listener stops a failed pack from later being counted as
            // loaded.
            assetPack.getLoadingSuccessSignal().RemoveListener(handleAssetPackLoaded);
            Lanmefen.Logging.Logger.LogError(LogGroups.Assets, "Error while loading package : " + assetPack.getName());
            dispatchFailure("Error while loading package : " + assetPack.getName());
        }

        private void createAllInstances() {
            // A target with no metadata skips the director and goes straight to
            // finishComponentSetup.
            if (_metadata.size > 0) {
                _builderDirector = new InstanceBuilderDirector(_target, _metadata, _targetRegistry);
                // The callbacks are attached before build() so they are in place whenever the
                // director reports.
                _builderDirector.onCompleted = onBuilderDirectorComplete;
                _builderDirector.onFailed = onBuilderDirectorFailed;
                _builderDirector.build();
            } else {
                finishComponentSetup();
            }
        }

        private void onBuilderDirectorComplete(IInstanceBuilderDirector queue) {
            _builderDirector = null;
            finishComponentSetup();
        }

        private void onBuilderDirectorFailed(IInstanceBuilderDirector queue, string errorMessage) {
            dispatchFailure(errorMessage);
        }
        
        protected virtual void finishComponentSetup() {
            // buildComplete is set before isReady() is evaluated, on both the ready and failure
            // paths.
            _target.buildComplete = true;
            
            if(isReady()) {
                dispatchReady();
            } else {
                dispatchFailure("Not all components were set up");
            }
        }
        
        private void dispatchReady() {
            // The target is initialized before signalCompleted fires, and listeners are cleared
            // afterwards, so each subscriber is notified at most once.
            _target.initialize();
            _signalCompleted.Dispatch(this);
            removeAllListeners();
        }
        
        private void dispatchFailure(string errorMessage) {
            // On failure the view is told first, then the error is logged with the target's text
            // and dispatched, and finally the listeners are cleared.
            _target.onViewFailed();
            Lanmefen.Logging.Logger.LogError(LogGroups.Assets, "Target = " + _target.ToString() + " " + errorMessage);
            _signalFailed.Dispatch(this, errorMessage);
            removeAllListeners();
        }
        
        public void removeAllListeners() {
            _signalCompleted.RemoveAllListeners();
            _signalFailed.RemoveAllListeners();
        }
        
        public Signal<IAssetInjector> signalCompleted {
            get { return _signalCompleted; }
        }

        public Signal<IAssetInjector, string> signalFailed {
            get { return _signalFailed; }
        }
        
        public BetterList<AssetMetadata> metadata {
            get { return _metadata; }
        }
        
        public View target {
            get { return _target; }
        }
    }

}
