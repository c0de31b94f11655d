/*
 * Reports context auto-registration as always on; setting it writes registerWithContext instead.
 */
namespace Slingshot.Display {
	public class MediatedUIView : UIView {
		public MediatedUIView() {
		}

		public override bool autoRegisterWithContext {
			get {
				return true;
			}
			
			set {
				registerWithContext = value;
			}
		}
	}
}
