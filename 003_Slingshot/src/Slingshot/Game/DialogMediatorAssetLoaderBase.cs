/*
 * Event mediator base that loads a set of named asset packs behind one barrier. Call Initialize
 * first, then queueAssetPack for each name, then loadAssetPacks with the callbacks. Success
 * completes the pack's barrier task. Failure only calls the optional failure callback; it does not
 * complete that task. OnRemove releases every queued pack.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	public class DialogMediatorAssetLoaderBase : EventMediator
	{
		protected AssetManager _assetManager;
		protected Dictionary<string, IAssetPack> _assetPacks;
		protected Barrier _assetLoadBarrier;
		protected Action<IAssetPack> _failureCallback;

		public DialogMediatorAssetLoaderBase()
		{ // constructor.
		} // constructor.

		public void Initialize(AssetManager assetManager)
		{
			_assetManager = assetManager;
			_assetPacks = new Dictionary<string, IAssetPack>();
			_assetLoadBarrier = new Barrier();
		} // function.

		public void queueAssetPack(string assetPack)
		{
			// A repeated name is ignored, so each pack is fetched and given a barrier task once.
			if (_assetPacks.ContainsKey(assetPack))
			{
				return;
			} // if.

			IAssetPack pack = _assetManager.getAssetPack(assetPack);
			_assetPacks[assetPack] = pack;
			_assetLoadBarrier.addPendingTask(pack.getName());
		} // function.

		public void loadAssetPacks(EventCallback successCallback, Action<IAssetPack> failCallback = null)
		{
			// Assigned before enqueueing so a pack that completes during enqueuePack still reaches
			// the callback.
			_assetLoadBarrier.onComplete = successCallback;
			_failureCallback = failCallback;

			foreach (KeyValuePair<string, IAssetPack> entry in _assetPacks)
			{
				IAssetPack pack = entry.Value;
				pack.getLoadingSuccessSignal().AddOnce(onSuccess);
				pack.getLoadingFailureSignal().AddOnce(onFail);
				_assetManager.enqueuePack(pack);
			} // foreach.
		} // function.

		protected void onSuccess(IAssetPack asset)
		{
			// Removing the other AddOnce listener leaves no handler on the pack after either
			// outcome.
			asset.getLoadingFailureSignal().RemoveListener(onFail);
			_assetLoadBarrier.completePendingTask(asset.getName(), true);
		} // function.

		protected void onFail(IAssetPack asset)
		{
			asset.getLoadingSuccessSignal().RemoveListener(onSuccess);
			if (_failureCallback != null)
			{
				_failureCallback(asset);
			} // if.
		} // function.

		public override void OnRemove()
		{
			base.OnRemove();

			foreach (KeyValuePair<string, IAssetPack> entry in _assetPacks)
			{
				entry.Value.release();
			} // foreach.
		} // function.
	} // class.
}
