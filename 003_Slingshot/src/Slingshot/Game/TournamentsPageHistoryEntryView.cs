/*
 * One row of the tournament history list, showing a finished tournament's name, prize, the
 * player's final rank and end date, plus a Facebook share button.
 * setupTournamentsPageHistoryEntryView must run before initialization, because it stores the model
 * and the asset reference that the element binding and onInitialize read. The isValidEntry flag
 * lets the history view mark rows for removal; setup and refresh set it back to true.
 */
using UnityEngine;
using Slingshot.Display;
using System;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Social;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentsPageHistoryEntryView : UILayoutEntry
	{
		public IAssetReference assetRef;
		
		private FinishedTournamentModel _tourney;
		private bool _isValidEntry = false;

		public TournamentsPageHistoryEntryView()
		{

		}
		
		public override bool autoRegisterWithContext { get {return true;} set {registerWithContext = value;} }

		[Asset(reference = "assetRef")]
		public override DisplayElement element { set { _element = value; } get { return _element; } }
		
		[Asset(parent = "element", name = "txtTournament")]
		public TextView txtTournament { get; set; }
		[Asset(parent = "element", name = "txt_prizePool")]
		public TextView txtPrize {get; set;}
		[Asset(parent = "element", name = "txtRanking")]
		public TextView txtRanking {get; set;}
		[Asset(parent = "element", name = "txtEndDate")]
		public TextView txtEndDate {get; set;}
		[Asset(parent = "element", name = "fbshare")]
		public UIButton fbShare { get; set; }


		[Inject]
		public IFacebookService _facebookService { get; set; }
		

		public void setupTournamentsPageHistoryEntryView(FinishedTournamentModel entry)
		{
			_isValidEntry = true;
			// Set before base.setup because the element is loaded through this reference.
			assetRef = new AssetReference("tournaments", "_Components_ComponentTrnRanking", "tournaments");
			_tourney = entry;
			base.setup("TournamentsPageHistoryEntryView", false);
		}

		/// <summary>
		/// Called by the history view on each valid entry during an update; switches the label
		/// between share and connect according to login state.
		/// </summary>
		public void updateFacebookStatus()
		{
			if (_facebookService.isLoggedIn)
			{
				fbShare.labelText = "facebook_button_share";
			}
			else
			{
				fbShare.labelText = "facebook_button_connect";
			}
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			txtTournament.text = _tourney.name.Trim();

			// The award amount is divided by 100 before display, so 2500 is shown as 25.
			txtPrize.setTextWithNumber(_tourney.awardAmount / 100);
			txtRanking.setTextWithNumber(_tourney.playerEntry.rank);
			// Localization is turned off so the formatted date is shown as it is.
			txtEndDate.textLocalizationEnabled = false;
			txtEndDate.text = dateTimeFormat();
			fbShare.labelText = "facebook_button_share";

			fbShare.setClickEvent(TournamentsViewEvents.FB_SHARE);
		}

		/// <summary>
		/// Converts the Unix end time through ServerTime and formats it as day, short month name
		/// and four-digit year.
		/// </summary>
		private string dateTimeFormat()
		{
			DateTime rightNow = ServerTime.Instance.UnixTimeStampToDateTime((long)_tourney.endTime);
			string dateParsed = rightNow.ToString("d MMM yyyy");
			return dateParsed;
		}

		/**
		 * Called when something in _tourney has changed and we want to update
		*/
		public void refresh()
		{
			_isValidEntry = true;
		}

		public FinishedTournamentModel finishedTournamentModel { get { return _tourney; } }

		public bool isValidEntry { get { return _isValidEntry; } set { _isValidEntry = value; } }
	}
}
