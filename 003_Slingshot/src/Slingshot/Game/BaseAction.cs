/*
 * A time-based action for an ActionQueue that tracks progress as a fraction of a duration in
 * milliseconds. Progress advances only through onTick(), which adds up elapsed time. done and
 * timeRemaining are derived from that progress, and started from the start tick set by start().
 * Dispose() detaches the action from its queue and marks it disposed.
 */
using System;
using Slingshot.Rest;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class BaseAction : IDisposable, ITickHandler, IAction
	{
		public const uint BASE_PRIORITY = 100;
		public const float DURATION_EPSILON = 0.001f; 
		/// <summary>
		/// Shared by all instances. Each constructor takes the next value, so ids stay unique until
		/// the counter wraps.
		/// </summary>
		private static uint _idCounter = 0;
		
		public BaseAction(uint duration=0, uint priority=BASE_PRIORITY)
		{
			_duration = duration;
			_priority = priority;
			_id = _idCounter++;
		}
		
		public string toString()
		{
			return ToString() + ",_duration=" + _duration + ",_startTime=" + _startTime + ",_id=" + _id + ",_priority=" + _priority;
		}
		
		public ActionQueue queue
		{
			get
			{
				return _queue;
			}
			set
			{
				_queue = value;
			}
		}
		
		public uint duration
		{
			get
			{
				return _duration;
			}
			set
			{
				_duration = value;
			}
		}
		
		public long startTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				_startTime = value;
			}
		}
		
		/** The unique id of the action. */
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				_id = value;
			}
		}
		
		/** How this action is prioritized relative to actions of the same type. */
		public uint priority
		{
			get
			{
				return _priority;
			}
		}
		
		public float fractionDone
		{
			get
			{
				return _fractionDone;
			}
			set
			{
				_fractionDone = value;
			}
		}
		
		public bool started
		{
			get
			{
				// Relies on the server tick being positive once start() has run; 0 means not
				// started.
				return _startTime > 0;
			}
		}
		
		public virtual bool done
		{
			get
			{
				// Done once progress is within 0.001 of 1 or past it; for example, a fraction of
				// 0.9995 counts as done.
				return (1.0f - fractionDone) < DURATION_EPSILON ;
			}
		}
		
		public bool isDisposed
		{
			get
			{
				return _disposed;
			}
		}
		
		public uint timeRemaining
		{
			get
			{
				// Clamped at zero past completion. For a duration of 1000 and a fraction of 0.25,
				// this gives 750.
				return (uint)(duration * Math.Max(0.0f, 1.0f-fractionDone));
			}
		}

		public virtual void start()
		{
			startTime = ServerTime.Instance.getTick();
			_elapsedMs = 0;
		}
		
		public void forceFinish()
		{
			// fractionDone updates only on the next onTick(), so done turns true one tick later.
			_elapsedMs = _duration;
		}
		
		public void onTick(uint deltaMs)
		{
			if (duration == 0)
			{
				// A zero duration finishes on its first tick, whatever deltaMs is.
				_fractionDone = 1;
			}
			else
			{
				_elapsedMs += deltaMs;
				// For example, a duration of 500 with ticks of 200, 200 and 100 gives 0.4, 0.8 and
				// 1.0.
				_fractionDone = _elapsedMs / (float)_duration;
			}
		}
		
		public virtual void Dispose()
		{
			_queue = null;
			_disposed = true;
		}
		
		private ActionQueue _queue;
		private uint _duration;
		private long _startTime;
		private uint _id;
		private uint _priority;
		private float _fractionDone;
		private bool _disposed;
		private uint _elapsedMs;
	}
}
