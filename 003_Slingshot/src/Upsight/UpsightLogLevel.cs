/*
 * Log levels, with SUPPRESS first, so it is the zero default.
 */
using UnityEngine;

namespace Upsight
{
	public enum UpsightLogLevel
	{
		SUPPRESS,
		VERBOSE,
		DEBUG,
		INFO,
		WARN,
		ERROR,
		ASSERT
	}
}
