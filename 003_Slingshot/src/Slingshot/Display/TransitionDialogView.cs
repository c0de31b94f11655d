using System;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
	/// <summary>
	/// Extension of UIDialogView class with entry and exit transition functionality
	/// </summary>
	public class TransitionDialogView : UIDialogView
	{
		public TransitionDialogView()
		{

		}

		/// <summary>
		/// Passes a set of parameters to the element.
		/// </summary>
		/// <param name="name">The new name of the element.</param>
		/// <param name="isFullScreen"> Flag for putting Dialog in full screen.</param>  
		public override void setup(string name = null, bool isFullScreen = false)
		{
			base.setup(name, isFullScreen);
		}

		/// <summary>
		/// Call this function to transition the dialog in
		/// </summary>
		/// <param name="callback">Callback function to execute when transition finishes.
		/// The function should have IDisplayElement parameter.</param>
		public virtual void transitionIn(Action<IDisplayElement> callback)
		{
			// The base version has no animation and calls back immediately with null; override it
			// to supply a real transition.
			if (callback != null)
			{
				callback(null);
			}
		}

		/// <summary>
		/// Call this function to transition out the dialog
		/// </summary>
		/// <param name="callback">Callback function to execute when transition finishes.
		/// The function should have IDisplayElement parameter.</param>
		public virtual void transitionOut(Action<IDisplayElement> callback)
		{
			// Same immediate null callback as transitionIn.
			if (callback != null)
			{
				callback(null);
			}
		}
	}
}
