/*
 * Key-based navigation contract. Screen keys map to template keys, template keys map to
 * ScreenFactory instances, and an origin key plus a direction key map to a destination screen key.
 * A home key can be set and returned to.
 */
using UnityEngine;
using Slingshot.Rest;
using Slingshot.Display;

namespace Slingshot.Game
{
	public interface IScreenNavigationContext
	{
		void setHome(string home);
		string getHome();
		void mapScreenTemplateFactory(string templateKey, ScreenFactory screenFactory);
		void mapScreenToTemplate(string screenKey, string templateKey);
		void mapOriginScreenToDestinationScreen(string originScreenKey, string directionKey, string destinationKey);
		void unmapScreen(string key);
		void goHome();
		/// <summary>
		/// Both trailing parameters are optional, so goToScreen(path) passes a null dialog and
		/// false for the parenting flag.
		/// </summary>
		void goToScreen(IScreenNavigationPath path, TransitionDialogView loadingDialog = null, bool parentNewScreenBeforeTransitioningDialogViewOut = false);
		void onLeaveScreen(string originScreenKey, string directionKey);
		string getCurrentScreenKey();
		void justUnloadScreen();
	}
}
