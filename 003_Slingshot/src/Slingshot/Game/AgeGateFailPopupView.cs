/*
 * A dialog with no controls or handlers; its panel comes from the popupsUserFeedback pack, and it
 * declares IViewBlocksAndroidBackButton.
 */
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;

namespace Slingshot.Game 
{
	internal class AgeGateFailPopupView : UIDialogView, IViewBlocksAndroidBackButton 
	{
		public const string NAME = "AgeGateFailPopup";
		
		public AgeGateFailPopupView() {}
		
		[Asset(library="popupsUserFeedback", name="PanelCoppaFailed", pack="popupsUserFeedback")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{ _element = value;}
		}
	}
}
