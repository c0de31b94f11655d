namespace Slingshot.Core
{
	/// <summary>
	/// Adding and removing take the component itself, so callers must keep the reference to remove
	/// it later.
	/// </summary>
	public interface IComponentManager
	{
		void addComponent(IComponent component);
		void removeComponent(IComponent component);
	}
}
