using System.Collections.Generic;
using System.Linq;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Rate-app answer (40) and the new-content restart warning (46) on the program's own commands.</summary>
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

		[Fact]
		public void New_content_on_the_server_asks_to_restart_the_game()
		{
			using (var context = new AccountContext())
			{
				context.StartServer();
				context.replies["/rest/dlc/index"] = request => AccountContext.Text(200, "application/json", "{\"index\":2,\"contentBranch\":\"main\"}");
				context.commandBinder.Bind("DlcVersion").To<CheckDlcVersionCommand>();
				context.Get<KillSwitchService>().softRestartEnabled = true;
				DialogEvent alert = null;
				context.dispatcher.AddListener(DialogEvent.NATIVE_ALERT, (IEvent e) => alert = e as DialogEvent);
				BootstrapComponent.dlcVersion = 1;
				try
				{
					context.dispatcher.Dispatch("DlcVersion", new RestServiceCommandEvent("DlcVersion"));
					context.RunUntil(() => alert != null);

					Assert.Equal(context.Get<ITextLocalizer>().getText("dlc_out_of_sync_title"), alert.title);
					Assert.Equal(2u, BootstrapComponent.dlcVersion);
				}
				finally
				{
					BootstrapComponent.dlcVersion = 0;
				}
			}
		}
	}
}
