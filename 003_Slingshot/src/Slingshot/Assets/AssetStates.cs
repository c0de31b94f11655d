namespace Slingshot.Assets
{
	/// <summary>
	/// Values 0 to 4 follow declaration order, so adding a state anywhere but the end shifts the
	/// stored numbers.
	/// </summary>
	public enum AssetStates
	{
		NOT_READY,
		LOADING,
		READY,
		RESOURCE_FAILED_TO_LOAD,
		UNRESOLVED_RESOURCE
	}
}
