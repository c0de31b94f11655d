/*
 * Button that shows a selected or up state and remembers whether it is selected.
 */
using UnityEngine;

namespace Slingshot.Display {
	public class UITabButton : UIButton {
		private bool _tabButtonSelected;

		public UITabButton() {
		}

        /// <summary>
        /// Forces the button to be interactive whatever isInteractive says.
        /// </summary>
        public override void setup(string name = null, bool isInteractive = false) {
            base.setup(name, true);
            nodeName = "button tab";
        }

		public virtual bool selected {
			get {
				return _tabButtonSelected;
			}

			// The visual state changes before the flag is stored.
			set {
				if (value) {
					changeState(UIButtonStates.SELECTED);
				}else{
					changeState(UIButtonStates.UP);
				}
				_tabButtonSelected = value;
			}		
		}
	}
}
