namespace Slingshot.Display
{
	/// <summary>
	/// Marks a view that is built inside another view from its own library.
	/// </summary>
	public interface INestedView
	{
	}
}
