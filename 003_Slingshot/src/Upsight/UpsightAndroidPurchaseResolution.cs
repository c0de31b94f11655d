/*
 * Purchase outcomes with explicit values, with Unset at zero as the default.
 */
using UnityEngine;

namespace Upsight
{
	public enum UpsightAndroidPurchaseResolution
	{
		Unset = 0,
		Bought = 1,
		Cancelled = 2,
		Invalid = 3,
		Owned = 4,
		Error = 5
	}
}
