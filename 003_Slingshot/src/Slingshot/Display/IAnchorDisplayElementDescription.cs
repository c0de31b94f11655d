namespace Slingshot.Display
{
	/// <summary>
	/// Adds no members; everything comes from IDisplayElementContainerDescription.
	/// </summary>
	public interface IAnchorDisplayElementDescription : IDisplayElementContainerDescription
	{
	}
}
