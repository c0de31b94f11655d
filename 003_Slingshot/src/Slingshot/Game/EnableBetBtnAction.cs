/*
 * When it starts, turns off the screen keep-awake setting and re-enables the bet and HUD buttons
 * on a machine view.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class EnableBetBtnAction : BaseAction
	{
		uint _betLevel;
		uint _maxLevel;
		MachineModeView _view;

		public EnableBetBtnAction(MachineModeView view, uint betLevel, uint maxLevel, uint duration = 0, uint priority = 100):base(duration, priority) 
		{
			_view = view;
			_betLevel = betLevel;
			_maxLevel = maxLevel;
		}

		public override void start () 
		{
			CascadeUtils.turnOffScreenKeepAwake();	
			// The two flags mark the lowest and highest bet level, e.g. level 0 of max 5 passes
			// true, false.
			_view.enableBetBtns(_betLevel == 0, _betLevel == _maxLevel);
			_view.enableHUDBtns();
		}

	}
}
