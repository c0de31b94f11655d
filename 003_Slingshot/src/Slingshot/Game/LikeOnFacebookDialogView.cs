/*
 * Declares the like-on-Facebook panel's assets (title, subtitle, close and like buttons) and, on
 * initialization, binds the two buttons to the click events LikeOnFacebookDialogMediator listens
 * for.
 */
using Slingshot.Display;

namespace Slingshot.Game {
    public class LikeOnFacebookDialogView : Slingshot.Display.UIDialogView {
        public const string CLOSE_BUTTON_PRESSED = "LikeOnFacebookDialogView_CloseButtonPressed";
        public const string LIKE_BUTTON_PRESSED = "LikeOnFacebookDialogView_LikeButtonPressed";
        /// <summary>
        /// Always passed to the base setup, so the name argument callers pass is ignored.
        /// </summary>
        private const string NAME = "LikeOnFacebookDialogView";

        [Asset(library = "popupsUserFeedback", pack = "popupsUserFeedback", name = "PanelLikeApp")]
        public override DisplayElement element {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "labelTitle")]
        public TextView titleText;

        [Asset(parent = "element", name = "labelSubtitle")]
        public TextView subtitleText;

        [Asset(parent = "element", name = "btnClose")]
        public UIButton closeButton;

        [Asset(parent = "element", name = "btnLike")]
        public UIButton likeButton;

        public override void setup(string name = null, bool isFullscreen = false) {
            base.setup(NAME, isFullscreen);
        }

        protected override void onInitialize() {
            // Base initialization runs before the click events are bound.
            base.onInitialize();

            closeButton.setClickEvent(CLOSE_BUTTON_PRESSED);
            likeButton.setClickEvent(LIKE_BUTTON_PRESSED);
        }
    }
}
