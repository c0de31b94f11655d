/*
 * Groups asset packs into retrying download queues, one for each slot of every suite the player
 * has, and downloads them in the background one slot at a time. SlotsDownloadingQueue.initialize
 * must run first, since it builds the id lookup and the ordered pending list. startQueue then
 * takes queues from the head of that list, and each queue's complete signal calls loadNext. A
 * direct request for one slot pauses that chain.
 */
namespace Slingshot.Game
{
using System.Collections.Generic;
using UnityEngine;

using calvetra.cascade.proto;

using Slingshot.Assets;
using Slingshot.Core;

using Lanmefen.Logging;
using strange.extensions.signal.impl;

/// <summary>
/// The inner queue is built with autoStart false, so queued packs wait until startDownload is
/// called.
/// </summary>
public class ResourceDownloadQueue
{	
	private AutomaticRetryDownloadQueue _downloadingQueue;
	private AssetManager _assetManager;
	
	private string _suiteID;

	public ResourceDownloadQueue(AssetManager assetManager, ErrorHandlingService errorHandlingService)
	{
		_assetManager = assetManager;
		_downloadingQueue = new AutomaticRetryDownloadQueue(false, errorHandlingService);
	}

	/// <summary>
	/// Only entries whose type is exactly "pak" are queued; every other type is skipped.
	/// </summary>
	public void addResources(List<Resource> resourceFiles)
	{
		for(int index = 0; index < resourceFiles.Count; index++)
		{
			if(string.Equals(resourceFiles[index].type, "pak"))
			{
				addPackResource(_assetManager.getAssetPack(resourceFiles[index].name));
			}
		}
	}

	public void addPackResource(IAssetPack assetPack)
	{
		_downloadingQueue.enqueuePack(assetPack);
	}
	
	/// <summary>
	/// An already finished queue dispatches its complete signal right away, so a listener waiting
	/// for completion still hears it.
	/// </summary>
	public void startDownload()
	{
		if(!_downloadingQueue.isComplete())
		{
			_downloadingQueue.start();
		}
		else
		{
			_downloadingQueue.signalComplete.Dispatch();
		}
	}
	
	/// <summary>
	/// These hand out the inner queue's own signals, so listeners added here receive its dispatches
	/// directly.
	/// </summary>
	public Signal SignalError
	{
		get { return _downloadingQueue.signalError;}
	}

	public Signal SignalComplete
	{
		get {return _downloadingQueue.signalComplete;}
	}

	public Signal<float> SignalProgress
	{
		get {return _downloadingQueue.signalProgress;}
	}

	public string QueueId
	{
		get {return _downloadingQueue.queueId;}
		set {_downloadingQueue.queueId = value;}
	}
	
	public bool isComplete()
	{
		return _downloadingQueue.isComplete();
	}

	public bool isInProgress()
	{
		return _downloadingQueue.isQueueActive;
	}

	public string SuiteID
	{
		get {return _suiteID;}
		set {_suiteID = value;}
	}
}
	
public class SlotsDownloadingQueue
{
	private AssetManager _assetManager;
	
	[Inject]
	public PlayerStatsModel _playerStatsModel{get;set;}
	[Inject]
	public ErrorHandlingService _errorHandlingService {get; set;}

	// Queue with slotIds.
	private BetterList<ResourceDownloadQueue> _slotsQueue;
	/// <summary>
	/// Holds every slot's queue by slot id, finished or not. _slotsQueue holds only the queues with
	/// packs left to download.
	/// </summary>
	private Dictionary<string, ResourceDownloadQueue> _slotsQueueById;
	
	// Current downloading slotId.
	private string _currentDownloadingSlotId;
	
	// Download from queue running.
	private bool _downloadingFromQueRunning;
	
	// Is initialized with slot becks
	private bool _isInitialized;
	
	/// <summary>
	/// Starts paused, so loadNext does nothing until startQueue clears the flag.
	/// </summary>
	private bool _isPaused = true;

	public SlotsDownloadingQueue()
	{
		_isInitialized = false;
		_currentDownloadingSlotId = string.Empty;
	}

	public void initialize(AssetManager assetManager)
	{
		// Initialize members.
		_slotsQueue = new BetterList<ResourceDownloadQueue>();
		_slotsQueueById = new Dictionary<string, ResourceDownloadQueue>();
		_assetManager = assetManager;

		ResourceDownloadQueue resourceDownloadQueue;
		SlotModel slotModel;

		// Get suite list from playerStatsModel.
		Dictionary<string, SuiteProgressModel> suites = _playerStatsModel.suiteById;
		_isInitialized = true;

		foreach(KeyValuePair<string, SuiteProgressModel> suite in suites)
		{
			int i, j;
			string suiteKey = suite.Key;

			// Get suite progress by suiteId.
			SuiteProgressModel progress = null;
			// Searches the progress list linearly by suite id. If ids repeat, the last match wins;
			// no match leaves progress null.
			for(i = 0; i < playerStatsModel.suiteProgress.Count; i++)
			{
				if(playerStatsModel.suiteProgress[i].id == suiteKey)
				{
					progress = _playerStatsModel.suiteProgress[i];
				}
			}

			// Iterate through currect suite slots.
			for(i = 0; i < suites[suiteKey].slots.size; i++)
			{
				// Get slot model.
				slotModel = suites[suiteKey].slots[i];

				// Create new PendingQueue to download from.
				resourceDownloadQueue = new ResourceDownloadQueue(_assetManager, _errorHandlingService);
				BetterList<string> requiredPacks = slotModel.requiredPacks;
				
				for (j = 0; j < requiredPacks.size; j++)
				{
					resourceDownloadQueue.addPackResource(_assetManager.getAssetPack(requiredPacks[j]));
				}
				
				resourceDownloadQueue.QueueId = slotModel.id;
				resourceDownloadQueue.SuiteID = suiteKey;
				
				// Save it using hash for quick access at runtime.
				_slotsQueueById[slotModel.id] = resourceDownloadQueue;
				
				// Check that there are packs to download.
				if(!resourceDownloadQueue.isComplete())
				{
					// Check if the first packs in queue is the last played slot.
					if(progress != null)	// Check if progress is not null.
					{
						// A slot moves to the front only when it is its suite's most recently
						// unlocked slot and that suite is the latest one unlocked. Every other
						// slot keeps the order in which it is visited.
						if(CascadeUtils.getRecentProgressUnlockedSlotId(progress) == slotModel.id
						   && _playerStatsModel.getLatestSuiteUnlocked() == suiteKey)
						{
							// Add last played slot to the top of download list.
							_slotsQueue.Insert(0, resourceDownloadQueue);
						}
						else
						{
							_slotsQueue.Add(resourceDownloadQueue);
						}
					}
					else
					{
						_slotsQueue.Add(resourceDownloadQueue);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns null for an unknown slot, and returns the queue unchanged for the slot the chain is
	/// already feeding. Otherwise it pauses the chain, starts the slot's queue and drops it from
	/// the pending list. It also clears the running flag so the start command can resume the chain
	/// later.
	/// </summary>
	public ResourceDownloadQueue startAndGetSlotDownloadingQueue(string slotId)
	{
		// Check if Queue exists.
		if(!_slotsQueueById.ContainsKey(slotId))
		{
			return null;
		}

		// Check if ResourceDownloadQueue exists.
		ResourceDownloadQueue queue = _slotsQueueById[slotId];
		if(queue != null)
		{
			if(slotId == _currentDownloadingSlotId)
			{
				return queue;
			}

			// Stop the current downloading queue.
			pauseQueue();

			queue.startDownload();

			if(_slotsQueue.IndexOf(queue) != -1)
			{
				_slotsQueue.RemoveAt(_slotsQueue.IndexOf(queue));
			}

			_downloadingFromQueRunning = false;

			return queue;
		}
		
		return null;
	}

	/// <summary>
	/// Finished queues are dropped and the next one is tried by recursion, so a run of finished
	/// queues recurses once for each queue.
	/// </summary>
	private void loadNext()
	{		
		// Check if there are slots packs to download.
		if(_isPaused || _slotsQueue.size == 0)
		{
			return;
		}
		
		// Get next PendingQueue, download it.
		ResourceDownloadQueue queue = _slotsQueue[0];

		// Remove downloaded queue from queue list.
		_slotsQueue.RemoveAt(0);
		
		if(!queue.isComplete())
		{
			SuiteProgressModel suiteProgress = _playerStatsModel.suiteById[queue.SuiteID];
			SlotModel slotModel = CascadeUtils.getSlotModelByID(suiteProgress, queue.QueueId);
			
			// A queue downloads only when its slot is the suite's most recently unlocked, the next
			// to be unlocked, or already unlocked. Otherwise it goes to the back of the list and
			// the chain stops here, with the running flag cleared, until startQueue runs again.
			if(queue.QueueId == CascadeUtils.getRecentProgressUnlockedSlotId(suiteProgress)
			   || queue.QueueId == CascadeUtils.getNextSlotIdToBeUnlocked(suiteProgress)
			   || slotModel.isUnlocked)
			{
				_currentDownloadingSlotId = queue.QueueId;
				processSlotsQueue(queue);
			}
			else
			{
				_slotsQueue.Add(queue);
				downloadingFromQueRunning = false;
				_currentDownloadingSlotId = string.Empty;
			}
		}
		else
		{
			loadNext();
		}
	}

	private void processSlotsQueue(ResourceDownloadQueue queue)
	{
		// Bind queue download complete event, so loop is not infinite.
		queue.SignalComplete.AddOnce(onSlotQueueLoaded);

		// Start downloading.
		queue.startDownload();
		// This flag tells the start command that the chain is already running, so it does not call
		// startQueue again.
		downloadingFromQueRunning = true;
	}
	
	private void onSlotQueueLoaded()
	{
		// Next iteration.
		loadNext();
	}

	public void startQueue()
	{
		_isPaused = false;
		loadNext();
	}

	/// <summary>
	/// Only stops the chain from advancing: a queue that is already downloading keeps going, and
	/// when it completes it finds the chain paused.
	/// </summary>
	public void pauseQueue()
	{
		_isPaused = true;
	}

	public ResourceDownloadQueue getResourceDownloadQueue(string id)
	{
		return _slotsQueueById.ContainsKey(id) ? _slotsQueueById[id] : null;
	}

	#region Getters & Setters
	public PlayerStatsModel playerStatsModel
	{
		get {return _playerStatsModel;}
		set {_playerStatsModel = value;}
	}

	public bool downloadingFromQueRunning
	{
		get {return _downloadingFromQueRunning;}
		set {_downloadingFromQueRunning = value;}
	}
	
	public bool isInitialized
	{
		get {return _isInitialized;}
		set {_isInitialized = value;}
	}
	#endregion
}
}
