/*
 * Shows the tournament award popup: a text with the player's rank and the tournament name, one
 * reward item in a list, an OK button and a share button. setupTournamentWinDialogView stores the
 * finished tournament and starts setup. Initialization reads that model to fill the text and build
 * the reward item, so the model must be set first. Placing the view in front plays the intro once
 * initialized; its completion shows and binds both buttons and starts the panel's idle state.
 * playOutro closes the view after the outro and then runs its callback.
 */
using System.Collections.Generic;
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
	public class TournamentWinDialogView : UIDialogView, IViewBlocksAndroidBackButton
	{

		/// <summary>
		/// Assigned in setupTournamentWinDialogView just before setup(NAME); the element property's
		/// Asset attribute names this field.
		/// </summary>
		public AssetReference contentRef;

		public static string LIBRARY_PACK = "popupsTournaments";
		public static string NAME = "ScreenTournamentsAward";

		public static string OK_BUTTON = "TournamentEndedDialogView_OK";
		public static string FB_SHARE = "TournamentEndedDialogView_FB_SHARE";

		private EventCallback _onCloseCallback;
		private FinishedTournamentModel _finishedTournament;

		[Asset(reference = "contentRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent = "element", name = "positionTournamentsAward")]
		public IDisplayElement transitionAnimElement { get; set; }

		/// <summary>
		/// Nested under transitionAnimElement, with the OK button and award text under this panel;
		/// the results list and share button hang off the root element.
		/// </summary>
		[Asset(parent = "transitionAnimElement", name = "panelTournamentsAward")]
		public IDisplayElement panelAnimElement { get; set; }

		[Asset(parent = "panelAnimElement", name = "btn_ok")]
		public UIButton okButton { get; set; }

		[Asset(parent = "panelAnimElement", name = "award_info")]
		public TextView txtAwardInfo { get; set; }

		[Asset(parent = "element", name = "layoutMenu")]
		public UIListView resultsGrid { get; set; }

		[Asset(parent = "element", name = "fbshare")]
		public UIButton fbShare { get; set; }

		public void setupTournamentWinDialogView (FinishedTournamentModel finishedTournament)
		{
			_finishedTournament = finishedTournament;
			contentRef = new AssetReference(LIBRARY_PACK, NAME, LIBRARY_PACK);
			setup(NAME);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			transitionAnimElement.setUpDisplayState("intro");
			transitionAnimElement.setUpDisplayState("outro");

			// Only the OK event is wired to this handler, and it disables both buttons; a share
			// click leaves the OK button enabled.
			addListener(OK_BUTTON, onButtonClick);

			//Set info text
			txtAwardInfo.text = "tournament_award_info";
			// The rank comes from the player's entry, and the tournament name is passed through
			// TextLocalizer before it is inserted.
			txtAwardInfo.replaceTextParameters(new Dictionary<string, string>()
				{
					{"rank", _finishedTournament.playerEntry.rank.ToString()},
					{"tournament", TextLocalizer.current.getText (_finishedTournament.name)},
				});

			okButton.labelText = "tournament_award_btn_ok";

			// Both buttons stay hidden until onIntroComplete calls enableButtons.
			okButton.hide();

			fbShare.labelText = "facebook_button_share";
			fbShare.hide();

			populateAward();
		}
			
		public void playIntro (){
			transitionAnimElement.playDisplayState("intro", onIntroComplete);
		}

		public void onIntroComplete(IDisplayElement element)
		{
			enableButtons();
			// The panel switches to its idle state only after the intro has finished.
			panelAnimElement.playDisplayState("idle");
		}

		public void playOutro(EventCallback callback = null)
		{
			_onCloseCallback = callback;
			// The callback is kept until onOutroComplete, which closes the view first and then
			// calls it with null.
			transitionAnimElement.playDisplayState("outro", onOutroComplete);
		}

		public void onOutroComplete(IDisplayElement element)
		{
			close();
			if(_onCloseCallback != null)
				_onCloseCallback(null);
		}

		public void enableButtons()
		{
			okButton.setClickEvent(OK_BUTTON);
			okButton.show();

			fbShare.setClickEvent(FB_SHARE);
			fbShare.show();
		}

		private void onButtonClick(IEvent evt)
		{
			okButton.enabled = false;
			fbShare.enabled = false;
		}

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();

			// Once this view is added to stage and placed in front,
			// play the intro animation
			callWhenInitialized(animateIn);
		}

		private void animateIn(params object[] args)
		{
			playIntro();
		}

		public FinishedTournamentModel finishedTournament
		{
			get { return _finishedTournament; }
		}

		public void populateAward()
		{
			// Exactly one reward item is added: the finished tournament's award amount and award
			// name, with assets from the popupsTournaments pack.
			TournamentWinResultsItemView item = DisplayElementUtils.createView<TournamentWinResultsItemView>("emptyView");

			item.setupTournamentWinResultsItemView ("popupsTournaments", _finishedTournament.awardAmount, _finishedTournament.awardName);

			resultsGrid.addEntry(item);
		}
	}
}
