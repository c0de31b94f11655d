/*
 * The support panel from the "options" pack, with close, FAQ, forum and Contact Us buttons, each
 * sending its own hit event. Every button starts disabled, and Contact Us also starts hidden,
 * until SupportDialogMediator receives the support config and enables them.
 */
using UnityEngine;
using Slingshot.Display;

namespace Slingshot.Game {
	class SupportDialogView : UIDialogView {
		public new const string NAME = "SupportDialogView";
		public const string CLOSE_BUTTON_HIT = "SupportDialogView_CloseButtonHit";
		/// <summary>
		/// No code in this document sends or listens for this event.
		/// </summary>
		public const string CLOSE_WEB_BUTTON_HIT = "SupportDialogView_CloseWebButtonHit";

		public const string FAQ_BUTTON_HIT = "SupportDialogView_FaqButtonHit";
		public const string FORUM_BUTTON_HIT = "SupportDialogView_ForumButtonHit";
		public const string CONTACT_BUTTON_HIT = "SupportDialogView_ContactButtonHit";

		[Asset(pack = "options", library = "options", name = "PanelSupport")]
		override public DisplayElement element {
			get {
				return _element;
			}
			set {
				_element = value;
			}
		}

		// close button
		[Asset(parent = "element", name = "btnClose")]
		public UIButton closeBtn { get; set; }

		// faq button
		[Asset(parent = "element", name = "btnFAQ")]
		public UIButton faqBtn { get; set; }
		
		// forum button
		[Asset(parent = "element", name = "btnForum")]
		public UIButton forumBtn { get; set; }
		
		// contact button
		[Asset(parent = "element", name = "btnContactUs")]
		public UIButton contactBtn { get; set; }
		
		// title
		[Asset(parent = "element", name = "txtTitle")]
		public TextView titleText { get; set; }		

		protected override void onInitialize() {
			base.onInitialize();

			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
			// Even the close button stays disabled until the config arrives, so the dialog cannot
			// be closed before that.
			closeBtn.enabled = false;

			faqBtn.setClickEvent(FAQ_BUTTON_HIT);
			faqBtn.enabled = false;

			forumBtn.setClickEvent(FORUM_BUTTON_HIT);
			forumBtn.enabled = false;
					
			contactBtn.setClickEvent(CONTACT_BUTTON_HIT);
			contactBtn.enabled = false;
			// Hidden as well as disabled, because the config may keep Contact Us hidden for good.
			contactBtn.element.visible = false;
		}
	}
}
