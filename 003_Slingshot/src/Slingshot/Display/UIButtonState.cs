/*
 * Named button states used by UIButton. Each label doubles as the animation name to play, and
 * states are matched by reference to these shared instances.
 */
using strange.extensions.signal.impl;

namespace Slingshot.Display
{
	public class UIButtonStates
	{
		public static UIButtonState UP = new UIButtonState("up");
		public static UIButtonState OVER = new UIButtonState("over");
		public static UIButtonState DOWN = new UIButtonState("down");
		public static UIButtonState DISABLED = new UIButtonState("disabled");
		public static UIButtonState SELECTED = new UIButtonState("selected");
	}
	
	public class UIButtonState
	{
		private string _label;

		public UIButtonState(string label)
		{
			_label = label;
		}

		public string label
		{
			get
			{
				return _label;
			}
		}
	}
}
