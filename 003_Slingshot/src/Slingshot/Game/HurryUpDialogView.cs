/*
 * Displays the hurry-up dialog from the globalHud asset pack. It has accept and close buttons that
 * raise click events, a label for the award, and a button label built from a localized cost
 * string. Callers fill the text through setHurryUpCost and setAwardAmt.
 */
using System.Collections.Generic;

using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class HurryUpDialogView : UIDialogView
    {
        /// <summary>
        /// These values equal BonusUpsellView's button event strings.
        /// </summary>
        public const string ACCEPT_BUTTON_HIT = "upsellAcceptButtonHit";
        public const string DECLINE_BUTTON_HIT = "upsellDeclineButtonHit";

        public AssetReference contentRef;

        [Asset(reference = "contentRef")]
        public override DisplayElement element { get { return _element; } set { _element = value; } }
        

        [Asset(parent = "element", name = "btnAccept")]
        public UIButton acceptBtn;

        [Asset(parent = "element", name = "btnClose")]
        public UIButton declineBtn;

        [Asset(parent = "element", name = "labelAmount")]
        public TextView awardText;

        [Asset(parent = "element", name = "labelRetry")]
        public TextView retryText;

        /// <summary>
        /// The name argument is not used: contentRef is assigned before base.setup, and the dialog
        /// is named after element.
        /// </summary>
        public override void setup(string name = null, bool isInteractive = false)
        {
            contentRef = new AssetReference("globalHud", "ScreenHurryUp", "globalHud");
            base.setup(element.name, isInteractive);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // Localization is off on this button because setHurryUpCost assigns text that is
            // already localized, with the cost filled in.
            acceptBtn.textLocalizationEnabled = false;

            acceptBtn.setClickEvent(ACCEPT_BUTTON_HIT);
            declineBtn.setClickEvent(DECLINE_BUTTON_HIT);
        }

        public void setHurryUpCost(int amount)
		{	
			Dictionary<string, string> placeHolder = new Dictionary<string, string> ();
			placeHolder.Add ("cost", amount.ToString ());
			acceptBtn.labelText = TextLocalizer.current.getTextWithNamedParameters("hurry_up_btn_ok", 
				placeHolder);
        }

        public void setAwardAmt(int amount)
		{	
			Dictionary<string, string> placeHolder = new Dictionary<string, string> ();
			// The award text is the localizer's formatting of the number, prefixed with a plus
			// sign.
			placeHolder.Add ("award", "+" + TextLocalizer.current.getTextForNumber(amount));
			awardText.text = placeHolder ["award"];
        }
    }
}
