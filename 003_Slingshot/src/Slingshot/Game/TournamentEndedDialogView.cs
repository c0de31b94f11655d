/*
 * Shows the end-of-tournament popup with a keep-playing button and a history button, and runs its
 * intro and outro animations. setupTournamentEndedView stores the slot and entry, then starts
 * setup. Once the view is placed in front and initialized, the intro plays, and only its
 * completion shows and binds the buttons. A click on either button disables both. playOutro closes
 * the view after the outro and then calls the callback it was given, while the slot id and entry
 * model stay readable for the mediator.
 */
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentEndedDialogView : UIDialogView, IPauseableDialogView, IViewBlocksAndroidBackButton
	{

		/// <summary>
		/// Assigned in setupTournamentEndedView just before setup(NAME); the element property's
		/// Asset attribute names this field.
		/// </summary>
		public AssetReference contentRef;

		public static string LIBRARY_PACK = "popupsTournaments";
		public static string NAME = "ScreenTournamentEnd";

		public static string KEEP_PLAYING_BUTTON = "TournamentEndedDialogView_KEEP_PLAYING";
		public static string HISTORY_BUTTON = "TournamentEndedDialogView_HISTORY";

		private string _slotId;
		private TournamentEntryModel _entryModel;

		[Asset(reference = "contentRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent = "element", name = "positionTournamentsEnd")]
		public IDisplayElement transitionAnimElement { get; set; }

		[Asset(parent = "element", name = "btnKeepPlaying")]
		public UIButton keepPlayingBtn { get; set; }

		[Asset(parent = "element", name = "btnHistory")]
		public UIButton historyBtn { get; set; }

		/// <summary>
		/// Held from playOutro until onOutroComplete; a later playOutro call replaces it, and a
		/// null value means nothing runs after closing.
		/// </summary>
		private EventCallback _onCloseCallback { get; set; }

		public void setupTournamentEndedView (string slotId, TournamentEntryModel entryModel)
		{
			_slotId = slotId;
			_entryModel = entryModel;
			contentRef = new AssetReference(LIBRARY_PACK, NAME, LIBRARY_PACK);
			setup(NAME);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// Both states are prepared here so that playIntro and playOutro can play them later by
			// name.
			transitionAnimElement.setUpDisplayState("intro");
			transitionAnimElement.setUpDisplayState("outro");

			addListener(KEEP_PLAYING_BUTTON, onButtonClick);
			addListener(HISTORY_BUTTON, onButtonClick);

			keepPlayingBtn.labelText = "tournament_btn_keep_playing";
			historyBtn.labelText = "tournament_btn_visit_history";

			keepPlayingBtn.labelVAlign = TextAnchor.MiddleCenter;
			historyBtn.labelVAlign = TextAnchor.MiddleCenter;

			// Both buttons stay hidden until the intro completes and enableButtons shows them.
			keepPlayingBtn.hide();
			historyBtn.hide();
		}

		public void playIntro()
		{
			// Without a transition element the intro is skipped and completion runs at once, so
			// the buttons still appear.
			if (transitionAnimElement != null)
			{
				transitionAnimElement.playDisplayState("intro", onIntroComplete);
			}
			else
			{
				onIntroComplete(null);
			}
		}

		public void onIntroComplete(IDisplayElement element)
		{
			enableButtons();
		}

		public void playOutro(EventCallback callback = null)
		{
			_onCloseCallback = callback;
			if (transitionAnimElement != null)
			{
				transitionAnimElement.playDisplayState("outro", onOutroComplete);
			}
			else // Just close
			{
				onOutroComplete(null);
			}
		}

		public void onOutroComplete(IDisplayElement element)
		{
			// The view is closed before the callback runs, so the callback always fires after
			// closing, with a null argument.
			close();
			if(_onCloseCallback != null)
				_onCloseCallback(null);
		}

		public void enableButtons()
		{
			// Enable buttons
			keepPlayingBtn.setClickEvent(KEEP_PLAYING_BUTTON);
			keepPlayingBtn.show();
			historyBtn.setClickEvent(HISTORY_BUTTON);
			historyBtn.show();
		}

		private void onButtonClick(IEvent evt_)
		{
			// Either button disables both, so the dialog sends no second click event while the
			// outro plays.
			keepPlayingBtn.enabled = false;
			historyBtn.enabled = false;
		}

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();

			// Once this view is added to stage and placed in front,
			// play the intro animation
			callWhenInitialized(animateIn);
		}

		/// <summary>
		/// Takes params only to fit the callWhenInitialized callback shape; the arguments are
		/// ignored.
		/// </summary>
		private void animateIn(params object[] parameters)
		{
			playIntro();
		}

		public string slotId
		{
			get { return _slotId;  }
		}

		public TournamentEntryModel entryModel
		{
			get { return _entryModel; }
		}
	}
}
