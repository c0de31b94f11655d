/*
 * Re-queues an asset pack that fails to download and retries it after a delay that grows each
 * time, keeping a retry count for each pack name. After more than two retries it logs the failure,
 * raises the error signal and shows a network error whose callback puts the pack back the same
 * way.
 */
namespace Slingshot.Game {
using UnityEngine;
using System;
using System.Collections.Generic;

using Slingshot.Assets;
using Slingshot.Core;

using Lanmefen.Logging;

public class AutomaticRetryDownloadQueue : DownloadingQueue {

	private const int TIMER_RETRY_DELAY_MS = 2000;
	private const int NUM_TIMES_TO_RETRY = 2;
	private Dictionary<string, int> _errorRetries;
	private ErrorHandlingService _errorHandlingService;
	
	public AutomaticRetryDownloadQueue(bool autoStart, ErrorHandlingService errorHandlingService) : base (autoStart){
		_errorRetries = new Dictionary<string, int> ();
		_errorHandlingService = errorHandlingService;
	}
	
	public override void enqueuePack(IAssetPack pack)
	{
		base.enqueuePack (pack);
	}
	
	/// <summary>
	/// The callback is registered once on this pack's own success signal before queueing. A null
	/// callback just queues the pack.
	/// </summary>
	public void enqueuePackWithCallback(IAssetPack pack, Action<IAssetPack> callback)
	{
		if (callback != null) {
			pack.getLoadingSuccessSignal().AddOnce(callback);
		}
		
		base.enqueuePack (pack);
	}

	/// <summary>
	/// Serves as both the timer callback and the error-dialog callback, which is why it takes the
	/// pack as an object. It counts the pack again in the total and puts it at the head of the
	/// queue, so the retry runs before the waiting packs, then restarts the queue.
	/// </summary>
	public void prependPackAndContinue(object o)
	{
		IAssetPack pack = o as IAssetPack;
		_totalPacks++;
		if (_packsQueue.size > 0) {
			_packsQueue.Insert(0, pack);
		} else {
			_packsQueue.Add(pack);
		}

		start ();
	}

	protected override void packFailed(IAssetPack assetPack)
	{
		// The first failure stores 0, so the retries wait 0, 2000 and 4000 ms, and the fourth
		// failure reaches 3 and gives up. The count is never cleared, so any later failure of that
		// name gives up at once.
		int _numRetries = 0;
		if (_errorRetries.ContainsKey (assetPack.getName ())) {
			_numRetries = _errorRetries [assetPack.getName ()];
			_numRetries++;
		}
		_errorRetries[assetPack.getName()] = _numRetries;
		if (_numRetries > NUM_TIMES_TO_RETRY) {
			string errorLog = "Got error trying to asset pack: " + assetPack.getName () + ", giving up after " + _numRetries + " retries";
			Logger.LogError (LogGroups.Assets, errorLog);
			signalError.Dispatch();
			_errorHandlingService.displayNetworkError(new DataEvent(errorLog, false, null), delegate() {
				prependPackAndContinue(assetPack);
			});
		} else {
			if (BuildGlobalProperties.isDebug) {
				Logger.LogError (LogGroups.Assets, "Got error trying to load asset pack: " + assetPack.getName () + ", retrying " + _numRetries + "/" + NUM_TIMES_TO_RETRY);
			}
			TimerPlus.startAlarm(TIMER_RETRY_DELAY_MS * _numRetries, prependPackAndContinue, assetPack);
		}
	}
}
}
