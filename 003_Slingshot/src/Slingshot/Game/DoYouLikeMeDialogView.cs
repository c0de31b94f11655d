/*
 * Describes the dialog's asset layout and, once the view is initialized, binds its two buttons to
 * the event names the mediator listens for.
 */
using Slingshot.Display;

namespace Slingshot.Game {
    public class DoYouLikeMeDialogView : Slingshot.Display.UIDialogView, IPauseableDialogView {
        public const string YES_BUTTON_PRESSED = "DoYouLikeMeDialogView_YesButtonPressed";
        public const string NO_BUTTON_PRESSED = "DoYouLikeMeDialogView_NoButtonPressed";
        /// <summary>
        /// Passed to the base setup regardless of the name argument, so the name a caller gives is
        /// not used.
        /// </summary>
        public const string NAME = "ScreenEnjoyingSlots";

        [Asset(library = "popupsUserFeedback", pack = "popupsUserFeedback", name = "ScreenEnjoyingSlots")]
        public override DisplayElement element {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "labelTitle")]
        public TextView labelTitle { get; set; }

        /// <summary>
        /// The five-stars button serves as the yes button and the four-stars button as the no
        /// button.
        /// </summary>
        [Asset(parent = "element", name = "btn5Stars")]
        public UIButton yesButton;

        [Asset(parent = "element", name = "btn4Stars")]
        public UIButton noButton;

        public override void setup(string name = null, bool isFullscreen = false) {
            base.setup(NAME, isFullscreen);
            callWhenInitialized(onViewInitialize);
        }

        private void onViewInitialize(params object[] args) {
            yesButton.setClickEvent(YES_BUTTON_PRESSED);
            noButton.setClickEvent(NO_BUTTON_PRESSED);
        }
    }
}
