/*
 * String event names for closing and opening the daily free spin dialog.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class DFSViewEvents
	{
		public const string CLOSE = "DFSViewEvents_CLOSE";
		public const string OPEN = "DFSViewEvents_OPEN";
	}
}
