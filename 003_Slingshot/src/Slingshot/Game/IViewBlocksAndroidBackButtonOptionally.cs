/*
 * Extends IViewBlocksAndroidBackButton with a settable isBackButtonBlocked flag.
 */
namespace Slingshot.Game
{
	public interface IViewBlocksAndroidBackButtonOptionally : IViewBlocksAndroidBackButton
	{
		bool isBackButtonBlocked { get; set; }
	}

}
