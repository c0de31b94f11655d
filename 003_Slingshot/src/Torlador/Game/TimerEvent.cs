using UnityEngine;

namespace Torlador.Game {
	/// <summary>
	/// Holds two string constants naming timer events; instances carry no state.
	/// </summary>
	public class TimerEvent
	{
		public TimerEvent ()
		{
		}

        public const string TIMER = "timer";
        public const string TIMER_COMPLETE = "timerComplete";
	
	}
}
