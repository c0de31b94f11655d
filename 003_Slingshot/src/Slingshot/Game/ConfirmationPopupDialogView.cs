/*
 * A two-button confirmation dialog built from the PanelConfirmation asset. init only stores the
 * texts and handlers and calls setup; onInitialize later copies them onto the labels and buttons,
 * so init must run before the view initializes. Each button's click event carries its own handler
 * under "handler", which ConfirmationPopupDialogMediator reads and invokes.
 */
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ConfirmationPopupDialogView : UIDialogView, IPauseableDialogView, IViewBlocksAndroidBackButton
	{
		public static string OK_BUTTON_CLICKED = "okButtonClicked";
		public static string CANCEL_BUTTON_CLICKED = "cancelButtonClicked";
		
		[Asset(library="popupsErrors",name="PanelConfirmation",pack="popupsErrors")] 		
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value;	}
		}
		
		[Asset(parent = "element", name = "labelTitle")]
		public TextView _labelTitle;
		
		[Asset(parent = "element", name = "labelSubtitle")]
		public TextView _labelSubtitle;
		
		[Asset(parent = "element", name = "btnOK")]
		public UIButton _okButton;
		
		[Asset(parent = "element", name = "btnCancel")]
		public UIButton _cancelButton;
		
		private string _title;
		private string _message;
		
		private string _okButtonText;
		private string _cancelButtonText;
		
		private System.Action _buttonHandler;
		private System.Action _button2Handler;
		
		public void init(string title, string message, string buttonText, string button2Text, System.Action buttonHandler, System.Action button2Handler)
		{
			_title = title;
			_message = message;
			
			_okButtonText = buttonText;
			_cancelButtonText = button2Text;
			
			_buttonHandler = buttonHandler;
			_button2Handler = button2Handler;
			
			// The title goes to setup as well as being kept for labelTitle.
			setup(title, false);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			
			_labelTitle.text = _title;
			_labelSubtitle.text = _message;
			
			_okButton.labelText = _okButtonText;
			// The dictionary takes the handler's value at this moment, so init must have set the
			// handlers before initialization.
			_okButton.setClickEvent(OK_BUTTON_CLICKED, new Dictionary<string, object>()
			{
				{"handler", _buttonHandler}
			});
			
			_cancelButton.labelText = _cancelButtonText;
			_cancelButton.setClickEvent(CANCEL_BUTTON_CLICKED, new Dictionary<string, object>()
			{
				{"handler", _button2Handler}
			});
		}
	}
}
