/*
 * A single-button alert built from the PanelErrors asset. init stores the texts, handler, closable
 * flag and optional text parameters, and onInitialize applies them once the view initializes. The
 * button raises BUTTON_CLICKED with no data, so the mediators read the handler through the
 * buttonHandler property instead.
 */
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class InGameAlertDialogView : UIDialogView
	{
		public static string BUTTON_CLICKED = "inGameAlertButtonClicked";

		[Asset(library = "popupsErrors", name = "PanelErrors", pack = "popupsErrors")]
		public override DisplayElement element
		{
			get { return _element;}
			set { _element = value;}
		}

		[Asset(parent = "element", name = "labelTitle")]
		public TextView labelTitle;

		[Asset(parent = "element", name = "labelSubtitle")]
		public TextView labelSubtitle;

		[Asset(parent = "element",  name = "btnError" )]
		public UIButton okButton;

		private string _title;
		private string _message;
		private string _buttonText;
		private System.Action _buttonHandler;
		private bool _closable;
		private Dictionary<string, string> _messageTextParameters;

		public virtual void init(string title, string message, string buttonText, System.Action buttonHandler, bool closable, Dictionary<string, string> messageTextParameters)
		{
			_title = title;
			_message = message;
			_buttonText = buttonText;
			_buttonHandler = buttonHandler;
			_closable = closable;
			_messageTextParameters = messageTextParameters;

			setup(null, false);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();

			labelTitle.text = _title;
			labelSubtitle.text = _message;

			if (_messageTextParameters != null)
			{
				// The parameters are applied after the message is assigned, so they act on the
				// message text.
				labelSubtitle.replaceTextParameters(_messageTextParameters);
			}

			okButton.labelText = _buttonText;
			
			okButton.setClickEvent(BUTTON_CLICKED, null);
		}

		public override void close ()
		{
			// A non-closable dialog ignores every close call, including the one a mediator makes
			// after running the button handler.
			if (_closable)
			{
				base.close();
			}
		}

		public System.Action buttonHandler
		{
			get{ return _buttonHandler; }
		}
	}
}
