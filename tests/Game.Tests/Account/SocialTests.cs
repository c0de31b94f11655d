using System;
using System.Collections.Generic;
using calvetra.cascade.config.viral;
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Social;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Facebook invite, feed post and friends in the lobby for a player signed in to Facebook.</summary>
	public class SocialTests
	{
		[Fact]
		public void Signed_in_player_invites_friends_posts_to_the_feed_and_gets_friends_binned_by_level()
		{
			using (var context = new AccountContext())
			{
				FB.TestLogIn("fb-1");
				// Cleared so that Dialogs[0] and Dialogs[1] are this test's invite and feed post.
				FB.Dialogs.Clear();
				// The invite button of the lobby HUD.
				context.dispatcher.Dispatch(FacebookEvents.SHOW_APP_REQUEST_DIALOG, new DataEvent(FacebookEvents.SHOW_APP_REQUEST_DIALOG, false));
				Assert.StartsWith("apprequests: ", FB.Dialogs[0]);
				// The invite offers only friends who don't play yet.
				Assert.EndsWith(" app_non_users", FB.Dialogs[0]);

				// A feed post with a fan page set: the dialog is cancelled, so onComplete says "not posted".
				context.Get<CascadeConfigModel>().bootstrapConfig = new BootStrapConfig { asset_config = new AssetConfig { server_asset_base_url = "http://127.0.0.1/assets" } };
				var viral = new ViralConfig();
				viral.fanPages.Add(new FanPageConfig { network = Network.FACEBOOK, pageId = "page-1" });
				// As a singleton, Get returns the same instance the feed command reads, with the
				// config set below.
				context.injectionBinder.Bind<ViralModel>().ToSingleton();
				context.Get<ViralModel>().viralConfig = viral;
				bool? posted = null;
				context.dispatcher.Dispatch(FacebookEvents.SHOW_FEED_POST_DIALOG, new DataEvent(FacebookEvents.SHOW_FEED_POST_DIALOG, false, new Dictionary<string, object> { { "onComplete", (Action<bool>)(ok => posted = ok) } }));
				// RunUntil returns false if the callback never comes.
				Assert.True(context.RunUntil(() => posted != null));
				Assert.False(posted);
				Assert.Equal("feed: http://share.example/app http://127.0.0.1/assets/images", FB.Dialogs[1]);

				// Friends: the Graph answers come from GraphApiCache, as after an earlier request.
				context.commandBinder.Bind("FacebookEvents_GetPlayerDataRequest").To<GetPlayerDataCommand>();
				context.commandBinder.Bind("FacebookEvents_FacebookGetScoresRequest").To<GetScoresCommand>();
				context.commandBinder.Bind(LobbyEvents.PROCESS_LOBBY_FRIENDS).To<ProcessLobbyFriendsCommand>();
				GraphApiCache cache = context.Get<GraphApiCache>();
				// Stored under the request event names, so the commands take these answers and
				// send nothing to the Graph API.
				cache.put("FacebookEvents_GetPlayerDataRequest", new Dictionary<string, object> { { "id", "fb-1" } });
				Func<string, long, object> score = (id, points) => new Dictionary<string, object> { { "user", new Dictionary<string, object> { { "id", id } } }, { "score", points } };
				// Four scores, one of them the player's own (fb-1). The bins checked below hold
				// three entries between them.
				cache.put("FacebookEvents_FacebookGetScoresRequest", new Dictionary<string, object> { { "0", score("fb-1", 12) }, { "1", score("fb-2", 57) }, { "2", score("fb-3", 95) }, { "3", score("fb-4", 3) } });
				Dictionary<int, object> bins = null;
				context.dispatcher.AddListener(LobbyEvents.PROCESS_LOBBY_FRIENDS_SUCCEEDED, (IEvent e) => bins = e.data as Dictionary<int, object>);
				context.dispatcher.Dispatch(LobbyEvents.PROCESS_LOBBY_FRIENDS);
				Assert.Equal(new[] { 0, 1 }, new SortedSet<int>(bins.Keys));
				Assert.Equal(2, ((List<object>)bins[1]).Count);
				Assert.Single((List<object>)bins[0]);
			}
		}
	}
}
