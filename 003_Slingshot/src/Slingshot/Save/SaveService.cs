using System.Collections.Generic;
using System.IO;
using Lanmefen.Logging;
using Lanmefen.Util;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using Slingshot.Core;
using Slingshot.Game;
using calvetra.cascade.award;
using calvetra.cascade.save.change;

namespace Slingshot.Save
{
	/// <summary>
	/// Two files hold pending work: the local one collects changes not yet sent, the server one
	/// keeps the batch currently in flight so it can be resent.
	/// </summary>
	public class SaveService
	{
		public uint minBatchSizeToSend {get; set;}
		public uint saveIntervalSeconds {get; set;}

		private Signal _saveDone = new Signal();
		public Signal saveDone
		{
			get { return _saveDone; }
		}

		private const string LOCAL_SAVE_DELTA_BATCH_FILENAME = "localSaveDeltaBatch";
		private const string SERVER_SAVE_DELTA_BATCH_FILENAME = "serverSaveDeltaBatch";

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher _eventDispatcher
		{
			get; set;
		}
		
		[Inject]
		public CascadeFilePaths _filePaths
		{
			get; set;
		}
		
		[Inject]
		public TntId _tntId
		{
			get; set;
		}
		
		[Inject]
		public AnalyticsService _analyticsService
		{
			get; set;
		}
		
		[Inject]
		public PlayerStatsModel _playerStatsModel
		{
			get; set;
		}


		private SaveDeltaBatch _localSaveDeltaBatch;
		
		/// <summary>
		/// The file name includes the player id, so each player's queue is kept separate on the
		/// same device.
		/// </summary>
		private string localSaveDeltaPath     { get { return Path.Combine(_filePaths.appDataDirectory, LOCAL_SAVE_DELTA_BATCH_FILENAME + _tntId.value); } }
		private string serverSaveDeltaPath    { get { return Path.Combine(_filePaths.appDataDirectory, SERVER_SAVE_DELTA_BATCH_FILENAME + _tntId.value); } }

		private TimerPlus _saveIntervalTimer;
		private bool _isPaused;
		
		
		private bool _shouldCommitAgainWhenDone;
		private bool _isSaveToServerInProgress;
		private bool _isRetryPending;

		public bool isSaveInProgress
		{
			get { return _isSaveToServerInProgress; }
		}

		[PostConstruct]
		public void init()
		{
			_eventDispatcher.AddListener(SaveResponseEvent.SAVE_SUCCESSFUL, onCommitSuccess);
			_eventDispatcher.AddListener(SaveResponseEvent.SAVE_PENDING_REAUTH, onCommitFailed);
			_eventDispatcher.AddListener(SaveResponseEvent.SAVE_FAILED, onCommitFailed);
			_eventDispatcher.AddListener("GameEvents_PAUSED", onGamePausedEvent);
			_eventDispatcher.AddListener("GameEvents_RESUMED", onGameResumedEvent);
			
			if(minBatchSizeToSend == 0)
			{
				// An unset size counts as 8; since the check is strictly greater, a send happens
				// on the 9th change.
				minBatchSizeToSend = 8;
			}
		}

		public void setupTimer()
		{
			// saveIntervalSeconds is converted to milliseconds: 30 gives 30000.
			_saveIntervalTimer = TimerPlus.startTimer (saveIntervalSeconds * 1000, () => {
				if (_isRetryPending)
				{
					_isRetryPending = false;
					flushPendingServerChanges();
				}
				else
				{
					flushLocalChanges();
				}
			});
		}

		public void setPlayerStatsModel(PlayerStatsModel playerStatsModel)
		{
			_playerStatsModel = playerStatsModel;
		}
		
		public void batchChange(calvetra.cascade.save.change.Change change)
		{
			ensureLocalSaveDeltaWasInit();
			_localSaveDeltaBatch.saveVersion = _playerStatsModel.saveVersion;
			_localSaveDeltaBatch.addChange(change);
			// Written to disk on every change, so queued changes survive a restart before they are
			// sent.
			SaveDeltaBatch.writeToFile(_localSaveDeltaBatch, localSaveDeltaPath);

			// batch size > minimum value
			if(_localSaveDeltaBatch.changesCount > minBatchSizeToSend)
			{
				flushLocalChanges();
			}
		}

		public void flushLocalChanges()
		{
			if (_isSaveToServerInProgress)
			{
				// Only one request is in flight at a time; the flush is deferred until the current
				// send succeeds.
				_shouldCommitAgainWhenDone = true;				
			}
			else
			{
				sendLocalChanges();
			}
		}

		public void flushPendingServerChanges()
		{
			if (File.Exists (serverSaveDeltaPath) == true)
			{
				// Resends the in-flight batch from disk without incrementing saveVersion, since
				// the failed attempt did not count.
				var localSaveDeltaBatch = SaveDeltaBatch.readFromFile(serverSaveDeltaPath);
				if (localSaveDeltaBatch.changesCount > 0)
				{
					sendSaveDeltaToServer(localSaveDeltaBatch);
					return;
				}
			}
			
			//This was introduced to make sure everyone waiting on the saveDone is not waiting 
			Loom.QueueOnMainThread (delegate {
				saveDone.Dispatch ();    
			}, true);
		}

		private void sendLocalChanges()
		{
			ensureLocalSaveDeltaWasInit();
			if (_localSaveDeltaBatch.changesCount > 0)
			{
				// Written to the server file before the local file is deleted, so the changes are
				// on disk at every step.
				cacheServerChangesAndSend(_localSaveDeltaBatch);
				
				// clear the current stuff we had in the local save delta batch
				_localSaveDeltaBatch = new SaveDeltaBatch();
				File.Delete(localSaveDeltaPath);
			}
			else
			{
				//This was introduced to make sure everyone waiting on the saveDone is not waiting 
				Loom.QueueOnMainThread (delegate {
					saveDone.Dispatch ();    
				}, true);
			}
		}

		private void ensureLocalSaveDeltaWasInit()
		{
			if (_localSaveDeltaBatch == null)
			{
				// Reads the local file written before a restart; when that read gives null, the
				// next check starts an empty batch.
				_localSaveDeltaBatch = SaveDeltaBatch.readFromFile(localSaveDeltaPath); 
			}
			
			if (_localSaveDeltaBatch == null)
			{
				_localSaveDeltaBatch = new SaveDeltaBatch();
			}
		}
		
		private void cacheServerChangesAndSend(SaveDeltaBatch saveDeltaBatch)
		{
			saveDeltaBatch.saveVersion = _playerStatsModel.saveVersion;
			SaveDeltaBatch.writeToFile(saveDeltaBatch, serverSaveDeltaPath);
			sendSaveDeltaToServer(saveDeltaBatch);
		}

		private void sendSaveDeltaToServer(SaveDeltaBatch saveDeltaBatch)
		{
			_isSaveToServerInProgress = true;
			
			_eventDispatcher.Dispatch("SaveChangelist", new RestServiceCommandEvent("SaveChangelist", saveDeltaBatch.changeListObject));
		}

		private void onGamePausedEvent(IEvent evt)
		{
			if(_saveIntervalTimer != null)
			{
				//Assumption: When app is put in background for less than save interval (30 secs), there is a chance that those 30 secs spans across save interval boundary.  
				//In this case, the timer will be shutdown and started again and the save interval will not be reset. For our requirement that should be ok.
				_saveIntervalTimer.stop();
			}
		}
		
		private void onGameResumedEvent(IEvent evt)
		{
			if(_saveIntervalTimer != null)
			{
				_saveIntervalTimer.start();
			}
		}

		private void onCommitFailed(IEvent payload)
		{
			var saveResponseEvent = payload as SaveResponseEvent;
			// 409 means the server rejects this save session: queued changes are thrown away
			// rather than retried.
			if(saveResponseEvent.httpStatus == 409)
			{
				_analyticsService.submitEventWithAutoParameters("error_save_session_conflict", new List<string>() { "timestamp" });
				_localSaveDeltaBatch = new SaveDeltaBatch();
				File.Delete(localSaveDeltaPath);
				File.Delete(serverSaveDeltaPath);
				_isSaveToServerInProgress = false;   // the refused batch is dropped: later flushes send again
				saveDone.Dispatch();
			}
			else
			{
				Logger.LogError(LogGroups.Save, "Save to server Fail!");
				// Any other failure resends the in-flight batch on the next save interval tick, or
				// at once when no interval timer is running.
				if (_saveIntervalTimer != null)
				{
					_isRetryPending = true;
				}
				else
				{
					flushPendingServerChanges();
				}
			}
		}
		
		private void onCommitSuccess(IEvent payload)
		{
			// A success event arriving with no send in flight is ignored, so saveVersion is not
			// incremented twice.
			if (false == _isSaveToServerInProgress)
			{
				return;
			}
			
			_isSaveToServerInProgress = false;
			// The version goes up only after the server accepts a batch; the next batch carries
			// the new number.
			_playerStatsModel.saveVersion++;
			File.Delete(serverSaveDeltaPath);
			_saveDone.Dispatch();

			if(_shouldCommitAgainWhenDone)
			{
				_shouldCommitAgainWhenDone = false;
				// Sends the changes that were queued while the earlier request was in flight.
				sendLocalChanges();
			}
		}
	}
}
