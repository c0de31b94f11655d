/*
 * View lifecycle events passed to IMediationBinder.Trigger.
 */
namespace strange.extensions.mediation.api
{
	public enum MediationEvent
	{
		AWAKE,
		DESTROYED,
		ENABLED,
		DISABLED
	}
}
