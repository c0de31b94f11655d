namespace Slingshot.Display
{
	/// <summary>
	/// Declares no members; it works only as a marker type.
	/// </summary>
	public interface IEventHandler
	{
	}
}
