using System;

namespace UnityThreading {
	/// <summary>
	/// Delegate for completion notifications
	/// </summary>
	public delegate void TaskEndedEventHandler (Task sender);
}
