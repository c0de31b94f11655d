/*
 * Tab button that flips between on and off when clicked. It shows one of two child components for
 * the current state and renames its node to match.
 */
namespace Slingshot.Display {
	public class UIToggleButton : UITabButton {
		private IDisplayElement _toggleOn;
		private IDisplayElement _toggleOff;

		public UIToggleButton() {
		}

        public override void setup(string name = null, bool isInteractive = false) {
            base.setup(name, true);
            nodeName = "button toggle";
        }

		public override void initialize() {
			base.initialize();
			_toggleOn = element.getChildElementByName("componentToggleOn", true);
			_toggleOff = element.getChildElementByName("componentToggleOff", true);
			// Starting at ON makes the change to OFF pass the equality guard in changeToggleState,
			// so the off visuals and node name are applied at startup.
			_toggleState = UIToggleButtonState.ON;
			changeToggleState(UIToggleButtonState.OFF);
		}

		public uint toggleState {
			get {
				return _toggleState;
			}
		}

		/// <summary>
		/// Selection here comes from the toggle state, not from the tab button's own flag.
		/// </summary>
		public override bool selected {
			get {
				return _toggleState == UIToggleButtonState.ON;
			}

			set {
				changeToggleState(value ? UIToggleButtonState.ON : UIToggleButtonState.OFF); 
			}		
		}

		protected override void onValidClick() {
			selected = !selected;
		}

		/// <summary>
		/// Needs initialize to have run first, because it sets the visibility of both child
		/// components.
		/// </summary>
		public void changeToggleState(uint toggleState) {
			// A state equal to the current one is ignored, and so is any value other than ON or
			// OFF.
			if(_toggleState != toggleState)	{
				if(toggleState == UIToggleButtonState.ON || toggleState == UIToggleButtonState.OFF)	{
					// Produces "button toggle on" or "button toggle off".
					nodeName = "button toggle %state%".Replace(@"%state%", (toggleState == UIToggleButtonState.ON ? "on" : "off"));
					_toggleState = toggleState;
					_toggleOn.visible = (toggleState == UIToggleButtonState.ON);
					_toggleOff.visible = (toggleState == UIToggleButtonState.OFF);
				}
			}
		}		
	}
}
