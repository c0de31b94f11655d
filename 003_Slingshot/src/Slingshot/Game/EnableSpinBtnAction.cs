/*
 * After the base start runs, sets the enabled flag of every button in the given list to one shared
 * value.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class EnableSpinBtnAction : BaseAction
	{
		List<UIButton> _buttons;
		bool _enabled;

		public EnableSpinBtnAction(List<UIButton> buttons, bool enabled, uint duration = 0, uint priority = 100):base(duration, priority) 
		{
			_buttons = buttons;
			_enabled = enabled;
		}
		
		public override void start () 
		{
			base.start();
			
			foreach(UIButton button in _buttons)
			{
				button.enabled = _enabled;
			}
		}
	}
}
