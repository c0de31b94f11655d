/*
 * Shows the free spins retrigger popup, building a FreeSpinsRetriggerPopup and opening it as a
 * dialog as soon as it is made. A nonzero free spins override replaces the computed award for the
 * "free_spins" id only, e.g. an override of 5 returns 5. An override of 0 defers to the base
 * total.
 */
using UnityEngine;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Assets;
using Lanmefen.Logging;
using Torlador.Assets;

namespace Slingshot.Game
{
	/// <summary>
	/// Action for showing WinCycler popups
	/// </summary>
	public class ShowFreeSpinsRetriggerAction : ShowWinCyclerPopUpAction
	{
		uint _freespinsOverride = 0;
		public ShowFreeSpinsRetriggerAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		protected override WinCyclerPopup makeWinCyclerPopup( string library, string name, string pack )
		{
			//create our popup
			FreeSpinsRetriggerPopup winCyclerPopup = DisplayElementUtils.createView<FreeSpinsRetriggerPopup>();
			winCyclerPopup.setup(new AssetReference(library, name, pack), queue, !_noAnimations, typeof(ShowFreeSpinsRetriggerAction).Name );

			// add to open dialog
			_mainViewManager.dialogManager.openDialog(winCyclerPopup, false, 0.85f);
			return winCyclerPopup;
		}

		public uint freespinsOverride {set { _freespinsOverride = value; }}

		public override double getTotalAward(string awardId, bool ignoreWinIndex=false)
		{
			if (_freespinsOverride != 0 && string.Equals(awardId, "free_spins")) {
				return _freespinsOverride;
			}
			return base.getTotalAward(awardId, ignoreWinIndex);
		}
	}
}
