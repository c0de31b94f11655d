namespace Slingshot.Core
{
	/// <summary>
	/// A unit of work created and run directly, outside the command binder.
	/// </summary>
	public interface ICommand
	{
		void Execute();
	}
}
