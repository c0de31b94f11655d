/*
 * Adds ServerTime.Instance.getTick() to a millisecond count each time the owner calls onTick, and
 * fires timerCallback once delayMs is reached. It starts stopped, so start or restart must be
 * called first. A repeatCount of 0 repeats until stopped; otherwise it fires that many times,
 * stops itself and then calls timerCompleteCallback.
 */
namespace Slingshot.Core
{
	using Slingshot.Rest;
	using System;

	public class TickingTimer
	{
		const uint STATE_STOPPED = 0;
		const uint STATE_RUNNING = 1;

		uint _delayMs;
		uint _repeatCount;
		uint _state;

		uint _currentMs;
		int _repeatsLeft;

		Action _timerCallback;
		Action _timerCompleteCallback;

		public TickingTimer(uint delayMs, uint repeatCount = 0, Action timerCallback = null, Action timerCompleteCallback = null)
		{
			this.delayMs = delayMs;
			this.repeatCount = repeatCount;
			this.timerCallback = timerCallback;
			this.timerCompleteCallback = timerCompleteCallback;
			this.reset();
		}

		public void onTick() {
			if (!running) {
				return;
			}

			this._currentMs += (uint) ServerTime.Instance.getTick();

			if(_currentMs < _delayMs) {
				return;
			}

			if (_repeatCount > 0) {
				_repeatsLeft --;
			}

			Action lastTimerCompleteCallback = null;
			// On the last repeat, repeatsLeft becomes -1, so running stays false even after start
			// until reset or restart; the complete callback runs after timerCallback.
			if(_repeatCount > 0 && _repeatsLeft == 0) {
				this.stop();
				_repeatsLeft = -1;
				lastTimerCompleteCallback = _timerCompleteCallback;
			} else {
				// The overshoot is kept: with delayMs 100 and ticks of 70 and 50, the timer fires
				// on the second call and begins the next period at 20. At most one firing happens
				// per call.
				_currentMs -= _delayMs;
			}

			if (_timerCallback != null) {
				_timerCallback();
			}
			if (lastTimerCompleteCallback != null) {
				lastTimerCompleteCallback();
			}
		}

		public void start()
		{
			_state = STATE_RUNNING;
		}

		public void stop()
		{
			_state = STATE_STOPPED;
		}

		public void reset()
		{
			this.stop();
			_repeatsLeft = (int) _repeatCount;
			_currentMs = 0;
		}

		public void restart()
		{
			this.reset();
			this.start();
		}

		public uint delayMs
		{
			get { return _delayMs; }
			set { _delayMs = value; }
		}

		public uint repeatCount
		{
			get { return _repeatCount; }
			set { _repeatCount = value; }
		}

		public int currentCount
		{
			get { return ((int) _repeatCount - _repeatsLeft); }
		}

		public bool running
		{
			get { return _state == STATE_RUNNING && (_repeatCount == 0 || _repeatsLeft > 0); }
		}

		public Action timerCallback
		{
			set { _timerCallback = value; }
		}

		public Action timerCompleteCallback
		{
			set { _timerCompleteCallback = value; }
		}
	}
}
