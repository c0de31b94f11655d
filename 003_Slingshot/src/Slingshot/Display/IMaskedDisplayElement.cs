namespace Slingshot.Display
{
	/// <summary>
	/// A display element that masks its parent container.
	/// </summary>
	public interface IMaskedDisplayElement : IDisplayElement
	{
	}
}
