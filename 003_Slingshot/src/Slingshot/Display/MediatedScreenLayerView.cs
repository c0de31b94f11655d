/*
 * Screen layer view whose autoRegisterWithContext getter always returns true; the setter still
 * stores the value in registerWithContext.
 */
using Slingshot.Core;
using strange.extensions.mediation.impl;

namespace Slingshot.Display
{
	public class MediatedScreenLayerView : ScreenLayerView 
	{
		#region View overrides 
		
		public override bool autoRegisterWithContext {
			#pragma warning disable
			get {
				return true;
			}
			#pragma warning restore
			set {
				this.registerWithContext = value;
			}
		}
		#endregion

	}
}
