using System;

using calvetra.cascade.proto;

using strange.extensions.injector;

namespace Slingshot.Game
{
	/// <summary>
	/// Holds the timing for one limited-time suite. Nothing here checks that the countdown, start
	/// and end times are in order.
	/// </summary>
	public class LimitedSuiteModel : BaseModel
	{
		public LimitedSuiteModel ()
		{

		}
		
		/// <summary>
		/// Gets and Sets the SuiteID for the LimitedSuiteModel
		/// </summary>
		public string SuiteId
		{
			get { return _suiteId; }
			set { _suiteId = value; }
		}

		/// <summary>
		/// Gets and Sets the SlotId for the LimitedSuiteModel
		/// </summary>
		public string SlotId
		{
			get { return _slotId; }
			set { _slotId = value; }
		}
		
		/// <summary>
		/// Gets and Sets when the event will start
		/// </summary>
		public DateTime StartTime
		{
			// An unset time holds DateTime's default value.
			get { return _startTime; }
			set { _startTime = value; }
		}

		/// <summary>
		/// Gets and Sets when the event will end
		/// </summary>
		public DateTime EndTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}

		/// <summary>
		/// Gets and Sets when the countdown will start
		/// </summary>
		public DateTime CountDownStartTime
		{
			get { return _countdownStartTime; }
			set { _countdownStartTime = value; }
		}
		
		#region Private Variables
		private string _slotId;
		private string _suiteId;
		private DateTime _startTime;
		private DateTime _endTime;
		private DateTime _countdownStartTime;
		
		#endregion Private Variables
	}
}
