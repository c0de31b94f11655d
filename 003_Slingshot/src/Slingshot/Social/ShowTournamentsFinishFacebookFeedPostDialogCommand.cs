/*
 * Builds a feed post for a finished tournament. It takes the finished tournament model from the
 * event data when present and the player's first name from the cached Graph data for the player
 * request. From these it fills the named parameters firstname, tournamentName, prize, rank and
 * game, localizes the name and caption, and sets the tournament picture before running the base
 * feed post flow.
 */
using System.Collections.Generic;
using Slingshot.Game;
using Slingshot.Core;
using Lanmefen.Logging;

namespace Slingshot.Social
{
	public class ShowTournamentsFinishFacebookFeedPostDialogCommand : ShowFacebookFeedPostDialogCommand
    {
		private ITextLocalizer _localizer;
		private GraphApiCache _cache;
		private FinishedTournamentModel _finishedTournament;

		public ShowTournamentsFinishFacebookFeedPostDialogCommand(IFacebookService facebookService, CascadeConfigModel configModel, ViralModel viralModel, ITextLocalizer localizer, GraphApiCache cache) : base(facebookService, configModel, viralModel)
        {
			_localizer = localizer;
			_cache = cache;
        }

        public override void Execute()
        {
			Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;

			if (eventData.ContainsKey("finishedTournament"))
			{
				_finishedTournament = eventData["finishedTournament"] as FinishedTournamentModel;
			}
			else
			{
				_finishedTournament = null;
			}

			// Reads player data cached earlier under the player data request name; when nothing is
			// cached, the first name becomes an empty string.
			Dictionary<string, object> userData = _cache.get("FacebookEvents_GetPlayerDataRequest");
			Dictionary<string, string> keyValues = new Dictionary<string, string>();

			string firstName = (userData != null && userData.ContainsKey ("first_name")) ? userData["first_name"].ToString() : string.Empty;
			keyValues.Add("firstname", firstName);
			// Without a tournament only firstname and game are supplied, so tournamentName, prize
			// and rank get no values.
			if (_finishedTournament != null)
			{
				keyValues.Add("tournamentName", _localizer.getText(_finishedTournament.name));
				// The award amount is divided by 100 before formatting, so 2500 becomes "25".
				keyValues.Add("prize", System.Convert.ToString(_finishedTournament.awardAmount / 100));
				keyValues.Add("rank", System.Convert.ToString(_finishedTournament.playerEntry.rank));	
			}
			keyValues.Add("game", _localizer.getText("game_title"));

			picture = "cascade-feed-tournaments.png";
			name = _localizer.getTextWithNamedParameters("facebook_feed_tournament_name", keyValues);
			caption = _localizer.getTextWithNamedParameters("facebook_feed_tournament_caption", keyValues);
			// No description is set here, so the post uses the base value, which starts empty.
			base.Execute();
        }             
    }
}
