namespace Lanmefen.Util
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using Lanmefen.Logging;
	using UnityEngine;
	using Logger = Lanmefen.Logging.Logger;

	/// <summary>
	/// Multi-Entrant, external call-able, classic 'Observer pattern' type implementation of this 'Hub'
	/// class, for running a C#/Mono MulTithread-ed appliCATIONS within a 'Unity' game project.
    /// </summary>
    public static class Loom
	{
		public static int NumThreads
		{
			get { return s_iNumThreads; }
		}
		
		/// <summary>
		/// Only sets the flag, under double-checked locking.
		/// </summary>
		public static void Initialize()
		{
			if (!s_bInitialized)
			{
				lock (s_initializedLockObj)
				{
					if (!s_bInitialized)
					{
					    s_bInitialized = true;
					}
				}	
			}
		}
		
		public static void QueueOnMainThread(Action action, bool bForceOnNextFrame = true)
		{
		    QueueOnMainThread(action, 0f, bForceOnNextFrame);
		}
		
		/// <summary>
		/// A positive delay holds the action until Time.time reaches the due time; from another
		/// thread the delay starts at the next InternalUpdate. With bForceOnNextFrame false on the
		/// main thread it runs at once; otherwise it waits for the next InternalUpdate.
		/// </summary>
		public static void QueueOnMainThread(Action action, float time, bool bForceOnNextFrame = true)
		{
			Initialize();
			if (time > 0f && !Updater.IsMainThread)
			{
				// Time.time may only be read on the main thread, so the due time is taken there.
				QueueOnMainThread(() => QueueOnMainThread(action, time));
			}
			else if (time > 0f)
			{
				lock (s_delayed)
				{
					s_delayed.Add(new DelayedQueueItem { time = Time.time + time, action = action });
				}
			}
			else if (!bForceOnNextFrame && Updater.IsMainThread)
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Logger.LogError(LogGroups.Lanmefen, e + " stack:" + e.StackTrace);
				}
			}
			else
			{
				lock (s_actions)
				{
					s_actions.Add(action);
				}
			}
		}

		public static void RunAsync(Action a)
		{
			Initialize();
			
			// Incremented before queueing, so NumThreads counts waiting and running work;
			// RunAction's finally decrements it even when the action throws.
			Interlocked.Increment(ref s_iNumThreads);
			 
			ThreadPool.QueueUserWorkItem(RunAction, a);
		}

		/// <summary>
		/// Runs action on a pool thread once per interval; for example, 0.5 s gives a 500 ms wait.
		/// The event starts signaled, so the first wake-up skips the action. An action that throws
		/// is logged and the loop goes on. A name cannot be reused until the loop exits and removes
		/// its status. The status and event maps are read and written under a lock on s_jobStatuses.
		/// </summary>
		public static void StartRegularJob(string strJobName, float fTimeInSecondsBetweenRuns, Action action)
		{
			AutoResetEvent jobEvent = new AutoResetEvent(true);
			lock (s_jobStatuses)
			{
				if (s_jobStatuses.ContainsKey(strJobName))
				{
					throw new InvalidOperationException("Trying to start a Loom job when one of that name already exists");
				}

				s_jobStatuses[strJobName] = JobStatuses.Running;
				s_jobEvents[strJobName] = jobEvent;
			}
			
			RunAsync(
				delegate
				{
					while (true)
					{
						// True means the event was set (by start or stop); false means the
						// interval elapsed.
						if (jobEvent.WaitOne((int)(fTimeInSecondsBetweenRuns * 1000)))
						{
							lock (s_jobStatuses)
							{
								if (s_jobStatuses[strJobName] == JobStatuses.Finishing)
								{
									break;
								}
							}
						}
						else
						{
							try
							{
								action();
							}
							catch (Exception e)
							{
								Logger.LogError(LogGroups.Lanmefen, e.ToString());
							}
						}
					}
					
					lock (s_jobStatuses)
					{
						s_jobStatuses.Remove(strJobName);
					}
				}
			);
		}

		public static void StopRegularJob(string strJobName)
		{
			lock (s_jobStatuses)
			{
				if (!s_jobStatuses.ContainsKey(strJobName))
				{
					throw new InvalidOperationException("Trying to stop a Loom job that doesn't exist");
				}
				
				if (s_jobStatuses[strJobName] != JobStatuses.Running)
				{
					throw new InvalidOperationException("Trying to stop a Loom job that isn't running");
				}
				
				s_jobStatuses[strJobName] = JobStatuses.Finishing;
				s_jobEvents[strJobName].Set();
			}
		}

		/// <summary>
		/// Starts a coroutine on the Updater.
		/// </summary>
		public static Coroutine StartCoroutineExternal(System.Collections.IEnumerator itor)
		{
			return Updater.Instance.StartCoroutine(itor);
		}

		static void RunAction(object action)
		{
			try
			{
				((Action)action)();
			}
			catch(Exception e)
			{
				Logger.LogError(LogGroups.Lanmefen, e.ToString());
			}
			finally
			{
				Interlocked.Decrement(ref s_iNumThreads);
			}
		}

		/// <summary>
		/// Actions are copied under the lock and run outside it, so they can queue more work, which
		/// then waits for the next call. A throwing action is logged and the rest still run.
		/// </summary>
		public static void InternalUpdate()
		{
			// process main thread jobs
			lock (s_actions)
			{
				s_currentActions.Clear();
				for (int i = 0; i < s_actions.Count; i++)
				{
					s_currentActions.Add(s_actions[i]);
				}
				
				s_actions.Clear();
			}
			
			for (int i = 0; i < s_currentActions.size; i++)
			{
				try
				{
					s_currentActions[i]();
				}
				catch (Exception e)
				{
					Logger.LogError(LogGroups.Lanmefen, e + " stack:" + e.StackTrace);
				}
			}

			// process delayed jobs
			lock (s_delayed)
			{
				s_currentDelayed.Clear();
				for (int i = 0; i < s_delayed.Count; i++)
				{
					if (s_delayed[i].time <= Time.time)
					{
						s_currentDelayed.Add(s_delayed[i]);
					}
				}

				for (int i = 0; i < s_currentDelayed.Count; i++)
				{
					s_delayed.Remove(s_currentDelayed[i]);
				}
			}

			for (int i = 0; i < s_currentDelayed.Count; i++)
			{
				try
				{
					s_currentDelayed[i].action();
				}
				catch (Exception e)
				{
					Logger.LogError(LogGroups.Lanmefen, e.ToString());
				}
			}
		}

		// allows a single instance of the job to exist on the main thread queue
		public static void QueueOnMainThread(string strAction, Action action)
		{
			lock (s_queueActionsSync)
			{
				if (!s_queueActions.ContainsKey(strAction))
				{
					s_queueActions.Add(strAction, delegate
					{
						lock (s_queueActionsSync)
						{
							s_queueActions.Remove(strAction);
						}
						
						action();
					});
					
					QueueOnMainThread(s_queueActions[strAction]);
				}
			}
		}
		
		enum JobStatuses
		{
			Running,
			Finishing
		}

	
		public struct DelayedQueueItem
		{
			public float time;
			public Action action;
		}
		
		private static int s_iNumThreads;
		
		private static Dictionary<string, Action> s_queueActions = new Dictionary<string, Action>();
		private static object s_queueActionsSync = new object();
		private static BetterList<Action> s_currentActions = new BetterList<Action>();
		private static List<DelayedQueueItem> s_delayed = new List<DelayedQueueItem>();
		private static List<DelayedQueueItem> s_currentDelayed = new List<DelayedQueueItem>();
		private static List<Action> s_actions = new List<Action>();
		
		private static bool s_bInitialized = false;
		private static object s_initializedLockObj = new object();
		
		private static Dictionary<string, JobStatuses> s_jobStatuses = new Dictionary<string, JobStatuses>();
		private static Dictionary<string, AutoResetEvent> s_jobEvents = new Dictionary<string, AutoResetEvent>();
	}
}
