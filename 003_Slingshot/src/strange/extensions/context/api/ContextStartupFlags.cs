/*
 * Bit flags: AUTOMATIC is zero, so MANUAL_MAPPING | MANUAL_LAUNCH equals 3.
 */
using System;

namespace strange.extensions.context.api
{
	[Flags]
	public enum ContextStartupFlags
	{
		AUTOMATIC = 0,
		MANUAL_MAPPING = 1 << 0,
		MANUAL_LAUNCH = 1 << 1

	}
}
