using System.Collections.Generic;
using System.Linq;
using Slingshot.Core;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Rate-app answer (40) on the program's own command.</summary>
	public class DialogsTests
	{
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Do_you_like_me_answer_is_kept_and_saved_as_a_user_rating_of_this_version(bool liked)
		{
			using (var context = new AccountContext())
			{
				context.commandBinder.Bind("ViralEvent_SaveUserRatingChange").To<SaveUserRatingChangeCommand>();
				var changes = AccountJobsTests.Saved(context, () => context.dispatcher.Dispatch("ViralEvent_SaveUserRatingChange", new ViralEvent("ViralEvent_SaveUserRatingChange", false, new Dictionary<string, object> { { "isLiked", liked } })));

				var rating = changes.Single().user_rating_change;
				string version = context.Get<BuildConfigModel>().clientVersion;
				Assert.Equal((liked, true, false, version), (rating.is_liked, rating.is_likedSpecified, rating.is_rated, rating.app_version));
				Assert.Equal(liked, context.Get<PlayerStatsModel>().userRating.is_liked);
			}
		}
	}
}
