/*
 * Adds IViewBlocksAndroidBackButton to InGameAlertDialogView and inherits all its dialog
 * behaviour.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class VersionCheckErrorDialogView : InGameAlertDialogView, IViewBlocksAndroidBackButton
	{}
}
