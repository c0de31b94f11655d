/*
 * Keeps an estimate of server time as a UTC DateTime, advanced locally between server syncs.
 * setTime stores a parsed server time and marks it ready. update, called repeatedly, adds the
 * local elapsed milliseconds clamped to 10..1000, and clears the ready flag when the elapsed time
 * falls outside that window. onPause and onResume also clear the flag, and only setTime sets it
 * again. Helper methods convert between DateTime values and millisecond counts from the Unix
 * epoch.
 */
namespace Slingshot.Rest
{
	using System;

    using Slingshot.Core;
	using Lanmefen.Logging;

	public class ServerTime : Singleton<ServerTime>
	{
		public const int DELTA_MAX			= 1000;
		public const int DELTA_MIN			= 10;

		private long _deltaTimeMS			= DELTA_MIN;
		private DateTime _timeMS;
		private Boolean _serverTimeReady;
		private DateTime _localTimeSinceLaunchLastFrame;

		public ServerTime()
		{
			// Until setTime succeeds, the stored value is local device time, not UTC.
			this._timeMS = DateTime.Now;
			this._localTimeSinceLaunchLastFrame = DateTime.Now;
		}

        // Sets the time on the server time instance. Time must be in a string castable to DateTime via DateTime.Parse().
        // This method converts the time to UTC.
        // Returns false if the string can't be parsed.
        public bool setTime(string time)
        {
			bool success = true;
            try
            {
                this._timeMS = DateTime.Parse(time);
				this._timeMS = this._timeMS.ToUniversalTime();
				// Resetting the reference point means the next update measures only the time since
				// this sync.
				this._deltaTimeMS = DELTA_MIN;
				this._localTimeSinceLaunchLastFrame = DateTime.Now;
				this._serverTimeReady = true;
            }
            catch (Exception e)
            {
                // Parse threw before any field changed, so the previous time and ready flag
                // remain.
                Logger.LogError(LogGroups.REST, "Date parsing error: " + e);
				success = false;
            }
			return success;
        }

        // Invariant: This one assumes UTC since this is a string
        public long getTime()
        {
            // Milliseconds since DateTime's year-one origin, not since the Unix epoch;
            // GetServerEpochTime gives the epoch-based count.
            return (this._timeMS.Ticks / TimeSpan.TicksPerMillisecond);
        }

        // Invariant: returns time in UTC
        public DateTime getDateTime()
        {
            return this._timeMS;
        }

        public long getTick()
        {
            // The step update last added, in milliseconds; it is DELTA_MIN right after setTime.
            return this._deltaTimeMS;
        }
		
		public Boolean serverTimeReady
		{
			get { return this._serverTimeReady; }
		}

		public void update()
		{
			DateTime newTimeCheck = DateTime.Now;
			// Local wall-clock time since the previous update or setTime, in milliseconds; it goes
			// negative if the device clock is moved back.
			long diffTimeSinceLaunchMS = (newTimeCheck.Ticks - this._localTimeSinceLaunchLastFrame.Ticks) / TimeSpan.TicksPerMillisecond;
			if(this._serverTimeReady)
			{
				// For example, 16 ms leaves the flag alone. 5000 ms after a stall clears it, and
				// so does -50 ms after the clock is moved back.
				if(diffTimeSinceLaunchMS > DELTA_MAX || diffTimeSinceLaunchMS < -DELTA_MIN)
				{
					//	Abnormal delta, signal that server time needs refreshing, use clamp as default else
					this._serverTimeReady = false;
				}
			}
			// Continuing the example, 16 ms adds 16, 5000 ms adds only 1000 and -50 ms adds 10, so
			// server time moves forward on every call.
			this._deltaTimeMS = MathUtils.clamp(diffTimeSinceLaunchMS, DELTA_MIN, DELTA_MAX);
			this._timeMS = this._timeMS.AddMilliseconds(this._deltaTimeMS);
			this._localTimeSinceLaunchLastFrame = newTimeCheck;
		}

		public void onResume()
		{
			// Both pause and resume clear readiness; only a new setTime restores it.
			this._serverTimeReady = false;
		}

		public void onPause()
		{
			this._serverTimeReady = false;
		}
		
		public DateTime UnixTimeStampToDateTime(long unixTimeStamp)
        {
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0,System.DateTimeKind.Utc);
			// The argument is treated as milliseconds, so 86,400,000 gives one day after the
			// epoch.
			dtDateTime = dtDateTime.AddMilliseconds(unixTimeStamp).ToUniversalTime();
            return dtDateTime;
        }
		
		public long GetServerEpochTime()
		{
			// ToUniversalTime matters only before the first setTime, when the stored value is
			// local time; afterwards the value is already UTC. The cast drops fractional
			// milliseconds.
			double milliseconds = (this._timeMS.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0,System.DateTimeKind.Utc))).TotalMilliseconds;
			long result = (long)(milliseconds);
			return result;
		}
		
		public long GetCurrentEpochTimeInMilliSecs()
		{
			double milliseconds = (DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0,System.DateTimeKind.Utc))).TotalMilliseconds;
			long result = (long)(milliseconds);
			return result;
		}
		
		public long GetEpochTimeInMilliSecsFromDateTime(DateTime dateTime)
		{
			// Subtract ignores DateTimeKind, so the argument must already be UTC for the result to
			// be a true epoch count.
			double milliseconds = (dateTime.Subtract(new DateTime(1970, 1, 1, 0, 0, 0,System.DateTimeKind.Utc))).TotalMilliseconds;
			long result = (long)(milliseconds);
			return result;
		}
	}
}
