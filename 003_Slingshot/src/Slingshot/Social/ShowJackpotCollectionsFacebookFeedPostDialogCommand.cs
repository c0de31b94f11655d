/*
 * Fills the feed post with the jackpot picture and localized name, caption and description, then
 * runs the base feed post flow.
 */
using Slingshot.Game;
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Social
{
	public class ShowJackpotCollectionsFacebookFeedPostDialogCommand : ShowFacebookFeedPostDialogCommand
    {
		public ShowJackpotCollectionsFacebookFeedPostDialogCommand(IFacebookService facebookService, CascadeConfigModel configModel, ViralModel viralModel) : base(facebookService, configModel, viralModel)
        {
        }  
			
        public override void Execute()
        {
			picture = "cascade-feed.png";
			name = TextLocalizer.current.getText("fb_post_jackpot_name");
			caption = TextLocalizer.current.getText("fb_post_jackpot_caption");
			description = TextLocalizer.current.getText("fb_post_jackpot_description");
			// The base Execute reads these properties when it builds the dialog parameters, so
			// they must be set first.
			base.Execute();
		}
	}
}
