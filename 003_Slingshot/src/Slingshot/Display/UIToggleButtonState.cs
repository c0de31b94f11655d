/*
 * Numeric states that UIToggleButton uses: ON is 1, OFF is 0.
 */
namespace Slingshot.Display {
	public class UIToggleButtonState {
		public static uint ON = 1;
		public static uint OFF = 0;

		public UIToggleButtonState() {
		}
	}
}
