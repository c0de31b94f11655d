/*
 * Loads everything a screen needs in ordered stages, each gated by a Barrier keyed by name. load
 * builds a step queue (assets and audio, then proto configs, then loadComplete) and sets the
 * barrier's onComplete to runNextStep, so every time the barrier fires the next step is popped and
 * run. Within a step, every key is added to the barrier before any load starts, and each success,
 * failure or callback completes its key. Subclasses choose what to load by overriding the three
 * get*Names hooks and filling assetPacksToRetain, which are retained in beforeLoad and released in
 * afterUnload.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Social;
using Lanmefen.Logging;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace Slingshot.Game
{
	public class CascadeScreenLoaderBase : ScreenLoader
	{
		/// <summary>
		/// Created fresh on every load; shared by all steps, and its onComplete drives runNextStep.
		/// </summary>
		private Barrier _barrier;
		protected AssetManager _assetManager;
		protected CascadeConfigModel _cascadeConfigModel;
		protected ClassMap _classMap;
		protected ConfigService _configService;
		/// <summary>
		/// Pending steps, run front to back; set to null once loadComplete runs.
		/// </summary>
		private BetterList<Action> _initQueue = new BetterList<Action>();
		/// <summary>
		/// Packs kept retained between beforeLoad and afterUnload, separate from the per-load packs
		/// in _assetPacks.
		/// </summary>
		private BetterList<IAssetPack> _assetPacksToRetain = new BetterList<IAssetPack>();
		private BetterList<IAssetPack> _assetPacks = new BetterList<IAssetPack>();
		private BetterList<string> _audioPackNames = new BetterList<string>();
		/// <summary>
		/// Set to the name of the config most recently passed to loadConfig.
		/// </summary>
		private string configName = string.Empty;

		public CascadeScreenLoaderBase(AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap, ConfigService configService)
		{ // constructor.
			_assetManager = assetManager;
			_cascadeConfigModel = cascadeConfig;
			_classMap = classMap;
			_configService = configService;
		} // constructor.

		[Inject]
		public FacebookService facebookService { get; set; }

		[Inject]
		public EventDispatcher eventDispatcher { get; set; }

		public override void beforeLoad()
		{
			base.beforeLoad();
			retainAssetPackList();
		} // function.

		public override void afterUnload()
		{
			releaseAssetPackList();
		} // function.

		private void retainAssetPackList()
		{
			for (int index = 0; index < _assetPacksToRetain.size; index++)
			{
				_assetPacksToRetain[index].retain();
			} // for.
		} // function.

		private void releaseAssetPackList()
		{
			for (int index = 0; index < _assetPacksToRetain.size; index++)
			{
				_assetPacksToRetain[index].release();
			} // for.

			_assetPacksToRetain.Release();
		} // function.

		public override void load()
		{
			_barrier = new Barrier();
			base.load();

			_barrier.onComplete = runNextStep;
			// getLoadSteps returns a new list each call, so appending loadComplete here never
			// changes a shared list.
			_initQueue = getLoadSteps();
			_initQueue.Add(loadComplete);

			// Starts the first step directly; later steps start only when the barrier fires.
			runNextStep(null);
		} // function.

		protected override void loadComplete()
		{
			_initQueue = null;
			// Clears the queue first, then calls the base completion one second later through
			// TimerPlus.
			TimerPlus.startAlarm(1f, base.loadComplete);
		} // function.

		public override void unload()
		{
			// Order is audio groups, then asset packs, then the base unload.
			unloadAudioPacks();
			unloadAssetPacks();
			base.unload();
		} // function.

		protected BetterList<Action> getLoadSteps()
		{
			BetterList<Action> steps = new BetterList<Action>();
			steps.Add(loadAssetsAndAudio);
			steps.Add(loadProtoConfigs);
			return steps;
		} // function.

		protected virtual BetterList<string> getAssetPackNames()
		{
			return new BetterList<string>();
		} // function.

		protected virtual BetterList<Dictionary<string, string>> getProtoConfigNames()
		{
			// Each dictionary must have a "name" key (the barrier key and config name) and a
			// "value" key (the proto class name); the Dictionary indexer throws
			// KeyNotFoundException if either is missing. This is called twice per load, once by
			// blockConfigs and once by loadConfigs, so an override should return the same names
			// both times.
			return new BetterList<Dictionary<string, string>>();
		} // function.

		protected virtual BetterList<string> getAudioPackNames()
		{
			return new BetterList<string>();
		} // function.

		protected void runNextStep(IEvent evt)
		{
			// Takes from the front, so steps run in the order getLoadSteps added them; the queue
			// must be non-empty when the barrier fires.
			Action step = _initQueue[0];
			_initQueue.RemoveAt(0);
			step();
		} // function.

		/// <summary>
		/// For subclasses to call on their pack-name list; it adds "login" only on Android when
		/// Facebook is not logged in.
		/// </summary>
		protected void pushLoginAssetPack(BetterList<string> assetPackNames)
		{
			if (BuildGlobalProperties.isAndroid && !facebookService.isLoggedIn)
			{
				assetPackNames.Add("login");
			} // if.
		} // function.

		protected virtual void blockAssetPacks()
		{
			BetterList<string> assetPackNames = getAssetPackNames();
			// Reset before the empty check so a load with no names leaves an empty list rather
			// than the previous load's packs.
			_assetPacks = new BetterList<IAssetPack>();
			if (assetPackNames.size == 0)
			{
				return;
			} // if.

			IAssetPack assetPack;
			foreach (string assetPackName in assetPackNames)
			{
				// The barrier key is the requested name, but completion uses asset.getName(), so
				// the two must match or the key never clears.
				addLoadingBlock(assetPackName);
				assetPack = _assetManager.getAssetPack(assetPackName);
				_assetPacks.Add(assetPack);
			} // foreach.
		} // function.

		protected void loadAssetsAndAudio()
		{
			// All blocks are added before any load starts, because audio groups complete their
			// blocks synchronously in loadAudioPacks.
			blockAssetPacks();
			blockAudioPacks();
			loadAssetPacks();
			loadAudioPacks();
		} // function.

		protected virtual void loadAssetPacks()
		{
			foreach (IAssetPack assetPack in _assetPacks)
			{
				loadAssetPack(assetPack);
			} // foreach.
		} // function.

		protected void loadAssetPack(IAssetPack assetPack)
		{
			// Both listeners are AddOnce, and whichever signal fires removes the other listener,
			// so each pack clears its block exactly once.
			assetPack.getLoadingSuccessSignal().AddOnce(onAssetPackLoadingSuccess);
			assetPack.getLoadingFailureSignal().AddOnce(onAssetPackLoadingFailure);
			_assetManager.enqueuePack(assetPack);
		} // function.

		protected void unloadAssetPacks()
		{
			// The null check makes a second unload a no-op after _assetPacks is cleared below.
			if (_assetPacks == null)
			{
				return;
			} // if.

			foreach (IAssetPack assetPack in _assetPacks)
			{
				assetPack.release();
			} // foreach.

			_assetPacks = null;
		} // function.

		protected void onAssetPackLoadingSuccess(IAssetPack asset)
		{
			asset.getLoadingFailureSignal().RemoveListener(onAssetPackLoadingFailure);
			removeLoadingBlock(asset.getName());
		} // function.

		protected void onAssetPackLoadingFailure(IAssetPack asset)
		{
			// A failed pack still removes its barrier key, so the screen finishes loading without it.
			asset.getLoadingSuccessSignal().RemoveListener(onAssetPackLoadingSuccess);
			removeLoadingBlock(asset.getName());
		} // function.

		protected void loadProtoConfigs()
		{
			blockConfigs();
			loadConfigs();
		} // function.

		private void blockConfigs()
		{
			BetterList<Dictionary<string, string>> configs = getProtoConfigNames();
			if (configs.size == 0)
			{
				return;
			} // if.

			foreach (Dictionary<string, string> config in configs)
			{
				addLoadingBlock(config["name"]);
			} // foreach.
		} // function.

		private void loadConfigs()
		{
			BetterList<Dictionary<string, string>> configs = getProtoConfigNames();
			foreach (Dictionary<string, string> config in configs)
			{
				loadConfig(config);
			} // foreach.
		} // function.

		private void loadConfig(Dictionary<string, string> config)
		{
			configName = config["name"];
			string blockName = configName;
			// The "value" entry is resolved to a Type through _classMap; if none is found, an
			// error is logged and this config is not requested.
			Type protoType = _classMap.getClassByName(config["value"]);
			if (protoType == null)
			{
				Logger.LogError(LogGroups.Gameplay, "Cannot initialize Screen Resources: Could not find Proto Class with name '" + config["value"] + "'.");
				return;
			} // if.

			// The callback completes the block for this config's own name.
			_configService.getConfig(blockName, protoType, evt => removeLoadingBlock(blockName), null, false);
		} // function.

		protected void blockAudioPacks()
		{
			_audioPackNames = getAudioPackNames();
			if (_audioPackNames.size == 0)
			{
				return;
			} // if.

			foreach (string audioPackName in _audioPackNames)
			{
				addLoadingBlock(audioPackName);
			} // foreach.
		} // function.

		protected void loadAudioPacks()
		{
			foreach (string audioPackName in _audioPackNames)
			{
				// loadGroup is not awaited; the block is removed right after the call.
				Singleton<GameAudioManager>.Instance.loadGroup(audioPackName);
				removeLoadingBlock(audioPackName);
			} // foreach.
		} // function.

		protected void unloadAudioPacks()
		{
			// After this runs, _audioPackNames is null, so a repeated unload skips the loop.
			if (_audioPackNames != null)
			{
				foreach (string audioPackName in _audioPackNames)
				{
					Singleton<GameAudioManager>.Instance.unloadGroup(audioPackName);
				} // foreach.

				_audioPackNames = null;
			} // if.
		} // function.

		protected void addLoadingBlock(string key)
		{
			_barrier.addPendingTask(key);
		} // function.

		private void removeLoadingBlockCallback(IEvent evt)
		{
			removeLoadingBlock(configName);
		} // function.

		protected void removeLoadingBlock(string key)
		{
			_barrier.completePendingTask(key, true);
		} // function.

		/// <summary>
		/// Subclasses add packs here, and they must be present before beforeLoad runs to be
		/// retained.
		/// </summary>
		protected BetterList<IAssetPack> assetPacksToRetain
		{ // properties.
			get { return _assetPacksToRetain; } // get.
		} // properties.
	} // class.
}
