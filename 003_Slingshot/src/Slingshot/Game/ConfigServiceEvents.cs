/*
 * Holds the string event key named for config service initialization.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class ConfigServiceEvents
	{
		public const string INITIALIZED = "ConfigServiceEvents_INITIALIZED";
	}
}
