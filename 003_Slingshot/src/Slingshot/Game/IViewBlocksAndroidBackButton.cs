namespace Slingshot.Game
{
	/// <summary>
	/// Marks a view that, while its element is visible, keeps the Android back button from acting
	/// (AndroidBackButtonPressedCommand looks these up under the root view).
	/// </summary>
	public interface IViewBlocksAndroidBackButton
	{
	}
}
