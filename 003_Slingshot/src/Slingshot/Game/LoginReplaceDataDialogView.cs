/*
 * Shows the replace-data panel from the login pack, fills the subtitle with the localized endpoint
 * name and game title, and binds the two buttons to the action and cancel events. close is
 * overloaded: while the back-button flag is set, a close fires the cancel event instead. The view
 * only really closes after a caller clears the flag, and it sets the flag again when it does.
 */
using UnityEngine;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{	
	public class LoginReplaceDataDialogView : LoginDialogViewBase, IPauseableDialogView
	{
		public static string ACTION_BUTTON_HIT = "LoginReplaceDataDialogView_DialogActionButtonHit";
		public static string CANCEL_BUTTON_HIT = "LoginReplaceDataDialogView_DialogCancelButtonHit";
		
		/// <summary>
		/// The new modifier hides the base NAME; setup passes it on to the base setup.
		/// </summary>
		public new  static string NAME = "LoginReplaceDataDialogView";

		[Asset(library="login", name ="PanelReplaceData",  pack="login")]
		override public DisplayElement element { get{ return _element; } set{ _element = value; } }
		
		[Asset(parent="element", name="labelTitle")]
		public TextView labelTitle;
		
		[Asset(parent="element", name="labelSubtitle")]
		public TextView labelSubtitle;
		
		[Asset(parent="element", name="btnYes")]
		public UIButton btnCancel;
		
		[Asset(parent="element", name="btnNo")]
		public UIButton btnAction;

		private bool _isBackButtonClose;

		public void setup(LoginEndpointType loginEndpointType)
		{
			setup(loginEndpointType, NAME);
		}
	
		protected override void onInitialize()
		{
			base.onInitialize ();
	
			btnCancel.labelText = "button_cancel";
			btnAction.labelText = "button_continue";

			// The login_type value is looked up under the key "login_type_" followed by the
			// endpoint name.
			labelSubtitle.replaceTextParameters( new Dictionary<string, string>
			                                    { { "login_type", TextLocalizer.current.getText("login_type_" + loginEndpointType.name) }, 
												{ "game_title", TextLocalizer.current.getText("game_title")}
			});

			_isBackButtonClose = true;
			btnCancel.setClickEvent(CANCEL_BUTTON_HIT);
			btnAction.setClickEvent(ACTION_BUTTON_HIT);
		}
		
		/// <summary>
		/// Trace for the back button: close runs with the flag true and fires CANCEL_BUTTON_HIT.
		/// The mediator then clears the flag and calls close again, which reaches base.close and
		/// leaves the flag true.
		/// </summary>
		public override void close ()
		{
			if (_isBackButtonClose)
			{
				triggerEvent(CANCEL_BUTTON_HIT, null, false, true);
			}
			else
			{
				_isBackButtonClose = true;
				base.close();
			}
		}

		public bool isBackButtonClose
		{
			set
			{ 
				_isBackButtonClose = value;
			}
		}
	}
}
