/*
 * Opens a purchase-confirmation dialog in front, built from event data that holds an "item" string
 * and a "cancelled" bool. Nothing is shown when no view manager was passed.
 */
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
	public class ShowPurchaseConfirmationCommand : EventCommand
	{
		private MainViewManager _mainViewManager;
		
		public ShowPurchaseConfirmationCommand(MainViewManager viewManager, StoreModel storeModel)
		{
			_mainViewManager = viewManager;
		}

		public override void Execute()
		{
			if (_mainViewManager != null)
			{
				PurchaseConfirmationDialogView view = DisplayElementUtils.createView<PurchaseConfirmationDialogView>("emptyView", null);
				// The data must be a dictionary with both keys: null data throws
				// NullReferenceException, a missing key throws KeyNotFoundException and a wrong
				// type throws InvalidCastException.
				Dictionary<string, object> reward = evt.data as Dictionary<string, object>;
				view.init((string)reward["item"], (bool)reward["cancelled"]);
				_mainViewManager.dialogManager.openDialogInFront(view, false, 0.85f);
			}
		}
	}
}
