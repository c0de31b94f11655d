/*
 * Defines the start event name and a command that builds the slot download queues on first run,
 * then starts the chain unless it is already downloading.
 */
namespace Slingshot.Game
{
using UnityEngine;

using Slingshot.Assets;

public class SlotDownloadingQueueEvent
{
	public const string START_SLOT_DOWNLOADING_QUEUE = "SlotsDownloadingQueue_Start";
}

public class SlotsDownloadingQueueCommand : strange.extensions.command.impl.Command
{
	public SlotsDownloadingQueueCommand(SlotsDownloadingQueue slotsDownloadingQueue)
	{
	}
	
	[Inject]
	public SlotsDownloadingQueue _slotsDownloadingQueue{get;set;}

	public override void Execute()
	{
		AssetManager assetManager = injectionBinder.GetInstance<AssetManager>() as AssetManager;
		if(!_slotsDownloadingQueue.isInitialized)
		{
			_slotsDownloadingQueue.initialize(assetManager);
		}

		// A direct slot request clears this flag, so running the command again resumes the paused
		// chain.
		if(!_slotsDownloadingQueue.downloadingFromQueRunning)
		{
			_slotsDownloadingQueue.startQueue();
		}
	}
}
}
