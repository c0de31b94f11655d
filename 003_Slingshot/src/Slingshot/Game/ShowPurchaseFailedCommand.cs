/*
 * Opens the purchase-failed dialog in front, passing the "item" value from the event's dictionary
 * data. Nothing is shown when no view manager was passed.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Slingshot.Social;
using Slingshot;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class ShowPurchaseFailedCommand : EventCommand
	{
		private MainViewManager _mainViewManager;
		
		public ShowPurchaseFailedCommand(MainViewManager viewManager)
		{
			_mainViewManager = viewManager;
		}

		public override void Execute()
		{
			if (_mainViewManager != null)
			{
				PurchaseFailedDialogView view = DisplayElementUtils.createView<PurchaseFailedDialogView>("emptyView", null);
				Dictionary<string, object> reward = evt.data as Dictionary<string, object>;
				// Convert.ToString accepts values of any type, such as a number, where a string
				// cast would throw.
				view.init(Convert.ToString(reward["item"]));
				_mainViewManager.dialogManager.openDialogInFront(view, false, 0.85f);
			}
		}
	}
}
