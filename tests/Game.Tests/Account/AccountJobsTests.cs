using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using calvetra.cascade.save.change;
using calvetra.velvet.save.change;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Blacklisted device (46), deep links (36) and tutorials seen (43) on the program's own commands and services.</summary>
	public class AccountJobsTests
	{
		/// <summary>The changes the save service sends ("SaveChangelist") once flushed.</summary>
		static List<Change> Saved(AccountContext context, Action act)
		{
			var sent = new List<ChangeList>();
			context.dispatcher.AddListener("SaveChangelist", (IEvent e) => sent.Add((ChangeList)e.data));
			context.Get<TntId>().value = "1001";
			act();
			context.Get<Slingshot.Save.SaveService>().flushLocalChanges();
			context.RunUntil(() => sent.Count > 0);
			var changes = new List<Change>();
			foreach (ChangeList list in sent)
				changes.AddRange(((Changes)new MSlotsProtoSerializer().Deserialize(new MemoryStream(list.changes), null, typeof(Changes))).changes);
			return changes;
		}

		[Theory]
		[InlineData("pixel 2/host device", false)]
		[InlineData("none", true)]
		public void Blacklisted_device_gets_the_redirect_alert_instead_of_finishing_the_start(string blacklist, bool starts)
		{
			using (var context = new AccountContext())
			{
				var properties = AccountContext.BuildProperties();
				properties["blacklisted.devices"] = blacklist;
				context.Get<BuildConfigModel>().init(properties);
				context.commandBinder.Bind("GameInitEvents_LocalizationManager").To<DispatchGameInitializedCommand>();
				context.Record(GameInitEvents.COMPLETE, DialogEvent.NATIVE_ALERT);
				DialogEvent alert = null;
				context.dispatcher.AddListener(DialogEvent.NATIVE_ALERT, (IEvent e) => alert = e as DialogEvent);

				context.dispatcher.Dispatch("GameInitEvents_LocalizationManager");

				Assert.Equal(new[] { starts ? GameInitEvents.COMPLETE : DialogEvent.NATIVE_ALERT }, context.dispatched);
				if (!starts)
					Assert.Equal(context.Get<ITextLocalizer>().getText("base_blacklisted_device_title"), alert.title);
			}
		}

		[Theory]
		[InlineData("store?tab=1", "StoreEvents_showStore")]
		[InlineData("dfs", "DFSViewEvents_OPEN")]
		[InlineData("msafe", "MSafeEvents_ShowSafePopup")]
		[InlineData("collectibles", "CollectiblesEvents_openCollectiblesDialog")]
		[InlineData("chancepack", "CollectiblesEvents_openChancePacksDialog")]
		[InlineData("external?url=https://help.example/&webview=true", "OptionsEvents_openWebViewDialog")]
		public void Deep_link_opens_its_screen_once_the_service_is_enabled(string link, string screenEvent)
		{
			using (var context = new AccountContext())
			{
				var deepLinks = context.Get<DeepLinkService>();
				context.Record(screenEvent);

				deepLinks.processLink("dalvatiaslots://slots.example/" + link);
				Assert.Empty(context.dispatched);
				deepLinks.enabled = true;

				Assert.Equal(new[] { screenEvent }, context.dispatched);
			}
		}

		[Fact]
		public void Reward_player_deep_link_credits_coins_and_saves_the_reward()
		{
			using (var context = new AccountContext())
			{
				var player = context.Get<BasePlayerModel>();
				double before = player.coins;
				var changes = Saved(context, () => context.Get<DeepLinkService>().processLink("dalvatiaslots://slots.example/reward-player?coins=5000&reason=comeback"));

				Assert.Equal(before + 5000, player.coins);
				var reward = changes.Single().lobby_view_reward_change;
				Assert.Equal("comeback", reward.reason);
				Assert.Equal(new[] { "coins:5000" }, reward.awards.Select(a => a.name + ":" + a.value));
			}
		}

		[Fact]
		public void Tutorial_seen_is_saved_once()
		{
			using (var context = new AccountContext())
			{
				context.commandBinder.Bind("TutorialPopupEvents_MarkTutorialSeen").To<MarkTutorialSeenCommand>();
				var changes = Saved(context, () =>
				{
					context.dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", new DataEvent("TutorialPopupEvents_MarkTutorialSeen", false, MarkTutorialSeenCommand.makeData(3)));
					context.dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", new DataEvent("TutorialPopupEvents_MarkTutorialSeen", false, MarkTutorialSeenCommand.makeData(3)));
				});

				Assert.True(context.Get<PlayerStatsModel>().firstTimeFlagModel.hasSeen(3));
				Assert.Equal(new uint[] { 3 }, changes.Single().firsttime_seen_change.newly_seen);
			}
		}
	}
}
