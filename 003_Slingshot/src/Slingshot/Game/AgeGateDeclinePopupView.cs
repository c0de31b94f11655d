/*
 * A dialog view whose panel and return button are bound from the popupsUserFeedback asset pack
 * through the Asset attributes.
 */
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	internal class AgeGateDeclinePopupView : UIDialogView
	{
		public const string NAME = "AgeGateDeclinePopup";

		public const string RETURN_BUTTON_PRESS = "returnButtonPress";
		public const string RETURN_TO_AGE_GATE = "returnToAgeGate";

		public AgeGateDeclinePopupView()
		{
		}

		[Asset(library="popupsUserFeedback", name="PanelCoppaFailedAlt", pack="popupsUserFeedback")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{ _element = value;}
		}

		[Asset(parent="element", name="btnReturn")]
		public UIButton returnBtn
		{
			get;
			set;
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// A click raises RETURN_BUTTON_PRESS, which the mediator turns into a call to close().
			returnBtn.setClickEvent(RETURN_BUTTON_PRESS);
		}

		public override void close()
		{
			// Raised before base.close(), so every close, by button or otherwise, announces the
			// return to the age gate.
			triggerEvent(RETURN_TO_AGE_GATE);
			base.close();
		}
		
	}
}
