/*
 * Dialog with one OK button, bound as btnOK from the popupsUserFeedback pack; its click raises
 * RETURN_BUTTON_PRESS for the mediator.
 */
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game 
{
	internal class AgeGateFailRecurringPopupView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public const string NAME = "AgeGateFailRecurringPopup";
		/// <summary>
		/// Same string as RETURN_BUTTON_PRESS in AgeGateDeclinePopupView; listeners tell them apart
		/// by which view raises it.
		/// </summary>
		public const string RETURN_BUTTON_PRESS = "returnButtonPress";

		public AgeGateFailRecurringPopupView()
		{
		}

		[Asset(library="popupsUserFeedback", name="PanelCoppaFailedRecurring", pack="popupsUserFeedback")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{ _element = value;}
		}
		
		[Asset(parent="element", name="btnOK")]
		public UIButton okBtn
		{
			get;
			set;
		}

		protected override void onInitialize()
		{
			base.onInitialize();
	
			okBtn.setClickEvent(RETURN_BUTTON_PRESS);
		}
	}
}
