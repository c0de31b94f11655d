/*
 * Builds a feed post for a newly available slot. The slot id from the event data picks the
 * localized item title and the picture file, and the name, caption and description are localized
 * with the item and game title as named parameters before the base feed post flow runs.
 */
using System.Collections.Generic;
using Slingshot.Game;
using Slingshot.Core;

namespace Slingshot.Social
{
	public class ShowNewSlotFacebookFeedPostDialogCommand : ShowFacebookFeedPostDialogCommand
    {
		private const string PICTURE_PREFIX = "cascade-feed-slot";

		private string _slotId;
		private ITextLocalizer _localizer;

		public ShowNewSlotFacebookFeedPostDialogCommand(IFacebookService facebookService, CascadeConfigModel configModel, ITextLocalizer localizer, ViralModel viralModel) : base(facebookService, configModel, viralModel)
        {
			_localizer = localizer;
        }

        public override void Execute()
        {
			Dictionary<string, object> eventData = evt.data as Dictionary<string, object>;
			// The event data must hold "slotId"; a missing key throws before any dialog opens.
			_slotId = System.Convert.ToString(eventData["slotId"]);

			Dictionary<string, string> keyValues = new Dictionary<string, string>();
			keyValues.Add("item", _localizer.getText(_slotId+"_title"));
			keyValues.Add("game", _localizer.getText("game_title"));
			// The picture name is built from the slot id: slot "7" gives
			// "cascade-feed-slot-7.png".
			picture = PICTURE_PREFIX + "-" + _slotId + ".png";
			name = _localizer.getTextWithNamedParameters("facebook_feed_newslot_name", keyValues);
			caption = _localizer.getTextWithNamedParameters("facebook_feed_newslot_caption", keyValues);
			description = _localizer.getTextWithNamedParameters("facebook_feed_newslot_description", keyValues);
			base.Execute();
        }             
    }
}
