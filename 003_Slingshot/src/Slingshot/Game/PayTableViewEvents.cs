/*
 * Event names for the pay table dialog. CLOSE is sent on a close click, TAB_SELECTED on a tab
 * click with an "index" entry, and ONCLOSED after the dialog has disposed its pages.
 */
using Slingshot.Display;
using UnityEngine;
using Slingshot.Assets;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using Slingshot.Core;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using calvetra.cascade.proto;

namespace Slingshot.Game { 
	public class PayTableViewEvents
	{
		public PayTableViewEvents() {}

		static public string CLOSE 									= "PayTableViewEvents_CLOSE";
		static public string TAB_SELECTED 							= "PayTableViewEvents_TAB_CLICKED";
		static public string ONCLOSED								= "PayTableViewEvents_ON_VIEW_CLOSED";

	}
}
