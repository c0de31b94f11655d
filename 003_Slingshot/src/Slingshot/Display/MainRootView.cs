/*
 * Root container view for the main display. It always reports that it auto-registers with the
 * context, and writes to that flag go to registerWithContext instead.
 */
using UnityEngine;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Assets;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class MainRootView : ContainerView
    {
        public MainRootView ()
        {
        }

        public override bool autoRegisterWithContext{
			get{
				return true;
			}
			set{
				registerWithContext = value;
			}
		}
    }
}
