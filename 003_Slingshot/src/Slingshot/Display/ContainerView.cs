using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Assets;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class ContainerView : View
    {
		/// <summary>
		/// Setup the specified name and isInteractive. Whereas the View.setup will not automatically enable a
        /// view and its children as opposed to the ContainerView, which will set the dirty flag on it automatically;
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="isInteractive">If set to <c>true</c> is interactive.</param>
		public override void setup(string name = null, bool isInteractive = false)
		{
			base.setup(name, isInteractive);

			// so that it skips the added/active flag enforcements if it's not needed
			_element.wasAutoCreated = true;
		}		
	}
}
