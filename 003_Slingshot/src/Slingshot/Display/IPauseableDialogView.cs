namespace Slingshot.Display
{
	/// <summary>
	/// Marks a dialog that pauses the screen under it while it is shown.
	/// </summary>
	public interface IPauseableDialogView
	{
	}
}
