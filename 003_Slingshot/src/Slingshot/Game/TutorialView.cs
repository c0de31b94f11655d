/*
 * A dialog view that shows one tutorial screen. setupTutorial derives the screen asset and
 * animation child names from one name and stores the navigation, FTUE event and button options
 * before base setup. onInitialize wires the close button to CLOSE_BUTTON_HIT and disables it until
 * the mediator enables it. It also prepares the intro and outro states and plays the intro.
 * playOutro closes the dialog when the outro finishes. On destruction, a non-empty navigation
 * value is dispatched once as GENERIC_TUTORIAL.
 */
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;
using System.Collections.Generic;
using strange.extensions.dispatcher.api;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class TutorialView : UIDialogView, IViewBlocksAndroidBackButton
    {
        public static string SCREEN_PREFIX = "Screen";
        public static string POSITION_PREFIX = "positionPanel";

        public static string CLOSE_BUTTON_HIT = "tutorialViewCloseButtonHit";
        public static string CLOSE_GENERIC_DIALOG = "tutorialGenericViewCloseEvent";

        public AssetReference contentRef;

        private string _animationElement;
        private DisplayElement _animation;
		private string _navigation;
		private string _ftueEvent;
		private bool _hideContinueBtn;
		private bool _backButtonClosableDialog;
		private bool _isClosed;
        
        public TutorialView()
		{
        }
        
        [Asset(reference = "contentRef")]
        override public DisplayElement element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }
        
        [Asset(parent = "element", name = "btnClose")]
        public UIButton closeBtn { get; set; }

		public void setupTutorial(string library = null, string name = null, string navigation = null, 
			string ftueEvent = null, bool hideContinueBtn = false, bool backButtonClosableDialog = true)
		{
			// For example, the name "Spin" gives the asset "ScreenSpin" and the animation child
			// "positionPanelSpin".
			contentRef = new AssetReference(library, SCREEN_PREFIX + name, library);
			_animationElement = POSITION_PREFIX + name;
			_navigation = navigation;
            _ftueEvent = ftueEvent;
			_hideContinueBtn = hideContinueBtn;
			_backButtonClosableDialog = backButtonClosableDialog;

			_isClosed = false;
			
			setup(SCREEN_PREFIX + name);
		}
		
		override protected void onInitialize()
		{
			base.onInitialize();

            closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
            // The button stays disabled until TutorialMediator.onViewReady calls enableButtons.
            disableButtons();

			// The screen asset must contain this child as a DisplayElement, because the result is
			// used without a check.
			_animation = element.getChildElementByName(_animationElement, true) as DisplayElement;
			_animation.setUpDisplayState("intro");
			_animation.setUpDisplayState("outro");

			if (_hideContinueBtn)
			{
				closeBtn.hide();
			}

			playIntro();

			// The subtitle is optional and is made multi-line only when present.
			ITextDisplayElement txtSubTitle = element.getChildElementByName("txtSubTitle", true) as ITextDisplayElement;
            
            if (txtSubTitle != null)
            {
                txtSubTitle.singleLine = false;            
            }
        }
        
        public void playIntro()
        {
			_animation.playDisplayState("intro", null, 1); 
        }

		/// <summary>
		/// Completion callback for the outro state; it closes the dialog.
		/// </summary>
		public void playDisplayStateEVT(IDisplayElement element)
		{
			close();
		}

		public void playOutro()
		{
            // Before onInitialize has run, _animation is null, so nothing plays and the dialog is
            // not closed.
            if (_animation != null)
            {
				_animation.playDisplayState("outro", playDisplayStateEVT, 1);
            }
        }
        
        public void enableButtons(params object[] args)
        {
			closeBtn.enabled = true;
        }
        
        public void disableButtons()
        {
			closeBtn.enabled = false;
        }
        
        public override void close()
        {
            base.close();
        }

		public override void onPlacedBehindFrontDialog()
		{
			base.onPlacedBehindFrontDialog();
			// _isClosed becomes true only in OnDestroy, so a live tutorial always closes itself
			// when another dialog is placed in front.
			if (!_isClosed) {
				close ();
			}
		}

		public string ftueEvent
		{
			get
			{
				return _ftueEvent;
			}
		}

		public bool backButtonClosableDialog
		{
			get
			{
				return _backButtonClosableDialog;
			}
		}

		public override void OnDestroy(bool calledFromOnDestroy = false)
		{
			base.OnDestroy(calledFromOnDestroy);

			// The _isClosed flag ensures the navigation event is dispatched at most once.
			if (!string.IsNullOrEmpty(_navigation) && !_isClosed) 
			{
				_isClosed = true;
				var data = new Dictionary<string, object>();
				data.Add("type", _navigation);
				_eventDispatcher.Dispatch(TutorialPopupEvents.GENERIC_TUTORIAL, new DataEvent(TutorialPopupEvents.GENERIC_TUTORIAL, false, data));
			}
		}
    }
}
