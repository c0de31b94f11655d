/*
 * Builds a level-up feed post. It reads the level from the event data, with 0 when missing, and
 * picks a random localized name whose text id starts with the level-up prefix. It fills the name
 * and description with the level and game title as named parameters, uses the game title as
 * caption and sets the standard picture before running the base feed post flow.
 */
using System.Collections.Generic;
using Slingshot.Game;
using Slingshot.Core;

namespace Slingshot.Social
{
	public class ShowLevelUpFacebookFeedPostDialogCommand : ShowFacebookFeedPostDialogCommand
    {
		private const string LOCALIZATION_PREFIX = "fb_post_level_up_name_";

        private ITextLocalizer _localizer;
		private int _level;

		public ShowLevelUpFacebookFeedPostDialogCommand(IFacebookService facebookService, CascadeConfigModel configModel, ITextLocalizer localizer, ViralModel viralModel) : base(facebookService, configModel, viralModel)
        {
			_localizer = localizer;
        }

        private string getRandomLevelUpId()
        {
			List<string> levelIds = _localizer.getTextIds(LOCALIZATION_PREFIX);
			// The random value is scaled by the number of ids and floored: with 4 ids and a random
			// value of 0.7, floor(2.8) gives index 2.
			int randLevelIndex = System.Convert.ToInt32(System.Math.Floor(RandomNumberGeneratorUtil.getRandom() * levelIds.Count));
			return levelIds[randLevelIndex];
        }

        public override void Execute()
        {
			// The event data must be a dictionary, because it is read without a null check.
			Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;

			if (eventData.ContainsKey("level"))
			{
				_level = System.Convert.ToInt32(eventData["level"]);	
			}
			else
			{
				_level = 0;
			}

			// Called before the base Execute opens the dialog.
			CascadeUtils.backgroundedByApp();

			Dictionary<string, string> keyValues = new Dictionary<string, string>();
			keyValues.Add("level", System.Convert.ToString(_level));
			keyValues.Add("game", _localizer.getText("game_title"));
			name = _localizer.getTextWithNamedParameters(getRandomLevelUpId(), keyValues);
			description = _localizer.getTextWithNamedParameters("fb_post_level_up_description", keyValues);
			caption = _localizer.getText("game_title");
			picture = "cascade-feed.png";
			base.Execute();
        }             
    }
}
