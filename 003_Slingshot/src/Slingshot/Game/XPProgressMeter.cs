/*
 * A progress meter that, when given a new value, shows an overlay element and plays its "anim"
 * display state once, hiding the overlay when the state completes. setup must supply that overlay
 * before setNextValue is called.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
	public class XPProgressMeter : UIProgressMeter
	{
		public IDisplayElement _meterAnim { get; set; }

		public void setup(IDisplayElement meterAnim)
		{
			base.setup("XPProgressMeter", false);
			_meterAnim = meterAnim;
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();
		}

		public override void setNextValue(double value, double duration = 1)
		{
			base.setNextValue(value, duration);
			// progress is read after the base call, and the overlay plays only when it differs
			// from the new value.
			if(progress != value){
				_meterAnim.visible = true;
				_meterAnim.playDisplayState("anim", onMeterAnimComplete, 1, 1f);
			}
		} 

		private void onMeterAnimComplete(IDisplayElement element ){
			_meterAnim.visible = false;
		}


		public override void cancelAnimation()
		{
			base.cancelAnimation();
		}
	}
}
