/*
 * Managed list with a settable constraint and a unique-values flag.
 */
namespace strange.framework.api
{
	public interface ISemiBinding : IManagedList
	{
		System.Enum constraint { get; set; }
		bool uniqueValues { get; set; }
	}
}
