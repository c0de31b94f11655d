/*
 * Shared base for the pattern show and hide actions. It holds the data property keys they use to
 * pick patterns; the pattern property is a comma-separated list of pattern ids.
 */
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Base class for patterns
	/// </summary>
	public class BasePatternAction : WinCyclerActionBase
	{
		public const string PROPERTY_FADE_TIME = "fadeTime";
		public const string PROPERTY_PATTERN_NAME = "pattern";
		public const char PROPERTY_PATTERN_NAME_DELIMITER = ',';

		public BasePatternAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}
	}
}
