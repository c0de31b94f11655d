namespace Slingshot.Core
{
	/// <summary>
	/// A part owned by a ComponentManager.
	/// </summary>
	public interface IComponent
	{
	}
}
