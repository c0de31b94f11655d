namespace Slingshot.Display
{
	/// <summary>
	/// A library entry that describes an animation.
	/// </summary>
	public interface IAnimationDescription : ILibraryElementDescription
	{
	}
}
