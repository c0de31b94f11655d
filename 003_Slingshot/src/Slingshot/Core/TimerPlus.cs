/*
 * Wraps System.Timers.Timer so that a callback, with or without a parameter object, runs after a
 * delay in milliseconds, either once or repeatedly. Elapsed is raised off the main thread, so each
 * event only hands timerHandlerOnMainThread to Loom.QueueOnMainThread. One-shot timers stop
 * themselves after their callback. stop unhooks the Elapsed handler and start hooks it again,
 * which lets setTimer reuse a stopped instance.
 */
using System;
using System.Timers;
using Lanmefen.Util;

namespace Slingshot.Core
{	
	public class TimerPlus
	{
		private	Action _simpleCallback;
		private	Action<object> _variadicCallback;
		
		private	object _callbackParamaters;
		private System.Timers.Timer timer;
		
		/// <summary>
		/// Starts counting at once. Delays under 0.001 ms are raised to 0.001, and only a
		/// repeatCount of 0 makes the timer repeat, so any other count, such as 5, fires once.
		/// </summary>
		public TimerPlus(float delayMS, int repeatCount, Action<object> callback, object callbackParameters)
		{
			if (delayMS < 0.001f) {
				delayMS = 0.001f;
			}

			this.timer = new System.Timers.Timer();
			timer.Elapsed += new ElapsedEventHandler(timerHandler);
			timer.Interval = delayMS;
			timer.AutoReset = repeatCount == 0;
			this.timer.Enabled = true;
			this.timer.Start();

			_simpleCallback = null;
			_variadicCallback = callback;
			_callbackParamaters = callbackParameters;
		}
		
		/// <summary>
		/// Same as the parameter overload, but stores a callback that takes no argument.
		/// </summary>
		public TimerPlus(float delayMS, int repeatCount, Action callback)
		{
			if (delayMS < 0.001f) {
				delayMS = 0.001f;
			}

			this.timer = new System.Timers.Timer();
			timer.Elapsed += new ElapsedEventHandler(timerHandler);
			timer.Interval = delayMS;
			timer.AutoReset = repeatCount == 0;
			this.timer.Enabled = true;
			this.timer.Start();
			
			_simpleCallback = callback;
			_variadicCallback = null;
			_callbackParamaters = null;
		}

		private void timerHandler(object source, ElapsedEventArgs e)
		{
			// Runs on a thread-pool thread, so it calls no callback itself and only queues the
			// main-thread handler.
			Loom.QueueOnMainThread(timerHandlerOnMainThread, false);
		}
		
		private void timerHandlerOnMainThread()
		{
			// When both callbacks are set, only the simple one runs; each setTimer overload
			// replaces only the callback of its own kind.
			if(_simpleCallback != null)
				_simpleCallback();
			else if(_variadicCallback != null)
				_variadicCallback(_callbackParamaters);
			
			// A one-shot timer calls stop here, which unhooks the handler and leaves running false
			// until start or setTimer.
			if(timer.AutoReset == false) {
				stop();
			}
		}
		
		public bool running
		{
			get { return timer.Enabled; }
		}

		public void start()
		{
			// stop() unhooked the handler; hook it again (once) so a restarted timer still calls back.
			timer.Elapsed -= new ElapsedEventHandler(timerHandler);
			timer.Elapsed += new ElapsedEventHandler(timerHandler);
			timer.Start();
		}
		
		public void stop()
		{
			// Stop () got called a few times caused a crash later on.
			timer.Elapsed -= new ElapsedEventHandler(timerHandler);

			timer.Enabled = false;
			timer.Stop();
		}
				
		/// <summary>
		/// Alarms pass a repeat count of 1 and so fire once, while startTimer passes 0 and repeats;
		/// all four start at once.
		/// </summary>
		public static TimerPlus startAlarm(float delayInMilliseconds, Action<object> callbackHandler, object callbackParams)
		{
			var timer = new TimerPlus(delayInMilliseconds, 1, callbackHandler, callbackParams);
			return timer;
		}
		
		public static TimerPlus startAlarm(float delayInMilliseconds, Action callbackHandler)
		{
			var timer = new TimerPlus(delayInMilliseconds, 1, callbackHandler);
			return timer;
		}
		
		public static TimerPlus startTimer(float delayInMilliseconds, Action<object> callbackHandler, object callbackParams)
		{
			var timer = new TimerPlus(delayInMilliseconds, 0, callbackHandler, callbackParams);
			return timer;
		}
		
		public static TimerPlus startTimer(float delayInMilliseconds, Action callbackHandler)
		{
			var timer = new TimerPlus(delayInMilliseconds, 0, callbackHandler);
			return timer;
		}
		
		public void setTimer(float delayInMilliseconds, TimerType type, Action<object> callbackHandler, object callbackParams)
		{
			// REPEATING sets AutoReset to true, so the timer repeats; any other type fires once.
			// start() hooks the handler again, so a timer set up after stop() still calls back.
			if (type == TimerType.REPEATING)
			{
				this.timer.Interval = delayInMilliseconds;
				
				_variadicCallback = callbackHandler;
				_callbackParamaters = callbackParams;
				
				this.timer.AutoReset = true;
				start();
			}
			else
			{
				this.timer.Interval = delayInMilliseconds;
				
				_variadicCallback = callbackHandler;
				_callbackParamaters = callbackParams;
				
				this.timer.AutoReset = false;
				start();
			}
		}
		
		/// <summary>
		/// Replaces only the simple callback and leaves any parameter callback and its parameters
		/// in place.
		/// </summary>
		public void setTimer(float delayInMilliseconds, TimerType type, Action callbackHandler)
		{
			if (type == TimerType.REPEATING)
			{
				this.timer.Interval = delayInMilliseconds;
				
				_simpleCallback = callbackHandler;
				
				this.timer.AutoReset = true;
				start();
			}
			else
			{
				this.timer.Interval = delayInMilliseconds;
				
				_simpleCallback = callbackHandler;
				
				this.timer.AutoReset = false;
				start();
			}
		}
	}
}
