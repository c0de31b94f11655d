/*
 * Loads a screen's resources as a queue of steps gated by a barrier of named pending tasks. load
 * builds the queue from getLoadSteps, appends loadComplete and runs the first step. runNextStep is
 * the barrier's completion callback, so the next step starts when the barrier reports completion.
 * Each step adds a block for every asset pack, audio pack or proto config named by the subclass
 * overrides, and removes it when that item finishes. Packs that were not already loaded are
 * retained while the screen is in use and released by unload, while assetPacksToRetain is retained
 * in beforeLoad and released in afterUnload.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using UnityEngine;
using strange.extensions.signal.impl;
using Lanmefen.Logging;
using Slingshot.Social;
using Slingshot.Core;
using Slingshot.Audio;
using Slingshot.Assets;

namespace Slingshot.Game
{
public class ScreenLoaderBase : ScreenLoader
{
    public const string EVENT_COMPLETE = "EVENT_COMPLETE";
    /// <summary>
    /// Keyed by item name; addLoadingBlock and removeLoadingBlock must use the same string for an
    /// item.
    /// </summary>
    private Barrier _barrier; 
    /// <summary>
    /// Remaining load steps; loadComplete sets this to null, so later barrier callbacks return
    /// without running anything.
    /// </summary>
    private List<Action> _initQueue;
    
    [Inject] public IFacebookService facebookService { get; set; }
    [Inject(ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher dispatcher { get; set;}
    [Inject] public LoadingWatchdog _loadingWatchDog { get; set; }

    protected AssetManager _assetManager;
    protected CascadeConfigModel _cascadeConfigModel;
    protected ClassMap _classMap;
    protected ConfigService _configService;
    
    private List<IAssetPack> _assetPacks;
    private List<string> _audioPackNames;
    private List<IAssetPack> _assetPacksToRetain;
    
    /// <summary>
    /// Subclasses add packs here; they are retained in beforeLoad and released and cleared in
    /// afterUnload, which the navigation context calls once the next screen is complete.
    /// </summary>
    protected List<IAssetPack> assetPacksToRetain { get { return _assetPacksToRetain; } }

    public ScreenLoaderBase(AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap, ConfigService configService) : base()
    {
        _assetManager = assetManager;
        _cascadeConfigModel = cascadeConfig;
        _classMap = classMap;
        _configService = configService;
        _assetPacks = new List<IAssetPack>();
        _assetPacksToRetain = new List<IAssetPack>();
    }

    public override void beforeLoad()
    {
        base.beforeLoad();
        retainAssetPackList();
    }

    public override void afterUnload()
    {
        releaseAssetPackList();
    }

    private void retainAssetPackList()
    {
        for(int i=0; i<_assetPacksToRetain.Count; i++)
        {
            _assetPacksToRetain[i].retain();
        }
    }

    private void releaseAssetPackList()
    {
        for(int i=0; i<_assetPacksToRetain.Count; i++)
        {
            _assetPacksToRetain[i].release();
        }
        _assetPacksToRetain.Clear();
        // Asks Unity to free the assets that are no longer referenced after the packs are
        // released.
        Resources.UnloadUnusedAssets();
    }

    public override void load()
    {
        base.load();

        // A new barrier is made for each load, so tasks from an earlier load do not carry over.
        _barrier = new Barrier();
        _barrier.onComplete = runNextStep;
        _initQueue = getLoadSteps();
        // loadComplete is always the final step, after every subclass step has let the barrier
        // advance.
        _initQueue.Add(loadComplete);
    
        // runNextStep takes an event argument because it also serves as the barrier's callback;
        // null is passed for the first step.
        runNextStep(null);
    }
    
    protected virtual List<Action> getLoadSteps()
    {
        return new List<Action>()
        {
            loadAssetsAndAudio,
            loadProtoConfigs
        };
    }

    protected override void loadComplete()
    {
        _loadingWatchDog.appendLog("ScreenLoaderBase::loadComplete");
        _initQueue.Clear();
        _initQueue = null;
        dispatcher.Dispatch(ScreenLoaderBase.EVENT_COMPLETE);
        base.loadComplete();
    }

    public override void unload()
    {
        unloadAudioPacks();
        unloadAssetPacks();
        base.unload();
    }
    
    protected virtual List<string> getAssetPackNames()
    {
        return new List<string>();
    }
    
    protected virtual List<KeyValuePair<string, string>> getProtoConfigNames()
    {
        return new List<KeyValuePair<string, string>>();
    }

    protected virtual List<string> getAudioPackNames()
    {
        return new List<string>();
    }

    protected void runNextStep(IEvent event_)
    {
        if(_initQueue == null || _initQueue.Count == 0)
        {
            return;
        }
        
        // The step is removed before it runs, so a nested runNextStep call made while it runs
        // starts the following step rather than this one again.
        Action step = _initQueue[0];
        _initQueue.RemoveAt(0);
        step();
    }
    
    protected void pushLoginAssetPack(List<string> assetPackNames)
    {
        // Adds the "login" pack to the given list only on Android and only when facebookService
        // reports no login.
        if(BuildGlobalProperties.isAndroid && !facebookService.isLoggedIn)
        {
            assetPackNames.Add("login");
        }
    }

    /// <summary>
    /// Only packs that are not yet loaded get a blocking task. Packs already in progress hold
    /// the barrier too.
    /// </summary>
    protected virtual void blockAssetPacks()
    {
        List<string> assetPackNames = getAssetPackNames();
        if(assetPackNames.Count == 0)
        {
            return;
        }
        
        _assetPacks.Clear();
        IAssetPack assetPack;
        foreach(string name in assetPackNames)
        {
            assetPack = _assetManager.getAssetPack(name);
            // Packs that are already loaded are left out of _assetPacks, so this loader never
            // retains or releases them.
            if(assetPack.getStatus() != AssetPackStatus.LOADED)
            {
                addLoadingBlock(name);
                _assetPacks.Add(assetPack);
            }
        }
    }
    
    protected void loadAssetsAndAudio()
    {
        // Every block is added before any load starts, so an item that finishes at once removes
        // its key while the others are still pending.
        blockAssetPacks();
        blockAudioPacks();
        loadAssetPacks();
        loadAudioPacks();
    }

    protected virtual void loadAssetPacks()
    {
        foreach(IAssetPack assetPack in _assetPacks)
        {
            // A pack that is already loading only gets listeners; packs in any other unloaded
            // state are enqueued through loadAssetPack.
            if(assetPack.getStatus() == AssetPackStatus.LOADING)
            {
                assetPack.getLoadingSuccessSignal().AddOnce(onAssetPackLoadingSuccess);
                assetPack.getLoadingFailureSignal().AddOnce(onAssetPackLoadingFailure);
            }
            else
            {
                loadAssetPack(assetPack);
            }
            // Every pack in _assetPacks gets one retain here, matched by one release in
            // unloadAssetPacks.
            assetPack.retain();
        }
    }
    
    protected void loadAssetPack(IAssetPack assetPack)
    {
        assetPack.getLoadingSuccessSignal().AddOnce(onAssetPackLoadingSuccess);
        assetPack.getLoadingFailureSignal().AddOnce(onAssetPackLoadingFailure);
        _assetManager.enqueuePack(assetPack);
    }
    
    protected void unloadAssetPacks()
    {
        if(_assetPacks == null)
        {
            return;
        }
        
        foreach(IAssetPack assetPack in _assetPacks)
        {
            assetPack.release();
        }
        _assetPacks.Clear();
        Resources.UnloadUnusedAssets();
    }

    protected void onAssetPackLoadingSuccess(IAssetPack asset)
    {                
        // AddOnce removes only the listener whose signal fired, so both are removed here to detach
        // the other one too.
        asset.getLoadingSuccessSignal().RemoveListener(onAssetPackLoadingSuccess);
        asset.getLoadingFailureSignal().RemoveListener(onAssetPackLoadingFailure);

        // The block was added under the name from getAssetPackNames, so getName must return that
        // same string.
        removeLoadingBlock(asset.getName());
    }
    
    /// <summary>
    /// A failed pack still removes its blocking task, so the next step runs and the screen
    /// finishes loading without it.
    /// </summary>
    protected void onAssetPackLoadingFailure(IAssetPack asset)
    {
        asset.getLoadingSuccessSignal().RemoveListener(onAssetPackLoadingSuccess);
        asset.getLoadingFailureSignal().RemoveListener(onAssetPackLoadingFailure);

        removeLoadingBlock(asset.getName());
    }
    
    protected void loadProtoConfigs()
    {
        blockConfigs();
        loadConfigs();
    }
    
    private void blockConfigs()
    {
        // getProtoConfigNames is called again in loadConfigs, so an override must return the same
        // keys both times.
        List<KeyValuePair<string, string>> configNames = getProtoConfigNames();
        if(configNames.Count == 0)
        {
            return;
        }
        
        foreach(KeyValuePair<string, string> configDefinition in configNames)
        {
            addLoadingBlock(configDefinition.Key);
        }
    }
    
    private void loadConfigs()
    {
        List<KeyValuePair<string, string>> configNames = getProtoConfigNames();
        foreach(var configDefinition in configNames)
        {
            loadConfig(configDefinition);
        }
    }
    
    private void loadConfig(KeyValuePair<string, string> config)
    {
        string _id = config.Key;
        // The pair's key is the config id and the block key; its value is a class name resolved
        // through the class map.
        var configClass = _classMap.getClassByName(config.Value);
        if(configClass == null)
        {
            Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "Cannot initialize Screen Resources: Could not find Proto Class with name '" + config.Value + "'.");
            return;
        }

        _configService.getConfig(_id, configClass, onLoadConfigDone);
    }

    public void onLoadConfigDone(IEvent event_)
    {
        ConfigRequestState state = event_.data as ConfigRequestState;
        // The block is removed by the entry name in the returned state, which must equal the
        // config id used in blockConfigs.
        removeLoadingBlock(state.configEntry.name);
    }

    protected void blockAudioPacks()
    {
        _audioPackNames = getAudioPackNames();
        if(_audioPackNames.Count == 0)
        {
            return;
        }
        
        foreach(string audioPackName in _audioPackNames)
        {
            addLoadingBlock(audioPackName);
        }
    }

    protected void loadAudioPacks()
    {
        foreach(string audioPackName in _audioPackNames)
        {
            // Each audio block is removed as soon as loadGroup returns.
            Slingshot.Core.Singleton<GameAudioManager>.Instance.loadGroup(audioPackName);
            removeLoadingBlock(audioPackName);
        }
    }
    
    protected void unloadAudioPacks()
    {
        if(_audioPackNames != null)
        {
            foreach(string audioPackName in _audioPackNames)
            {
                Slingshot.Core.Singleton<GameAudioManager>.Instance.unloadGroup(audioPackName);
            }
            // Nulling the names makes a second unload skip the audio groups.
            _audioPackNames = null;
        }
        Resources.UnloadUnusedAssets();
    }

    protected void addLoadingBlock(string key)
    {
        _barrier.addPendingTask(key);
    }

    protected void removeLoadingBlock(string key)
    {
        _barrier.completePendingTask(key, true);

    }
}
}
