using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using calvetra.cascade.save.change;
using calvetra.velvet.save.change;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Blacklisted device (46), deep links (36), tutorials seen (43) and Upsight placements (31) on the program's own commands and services.</summary>
	public class AccountJobsTests
	{
		/// <summary>The changes the save service sends ("SaveChangelist") once flushed.</summary>
		internal static List<Change> Saved(AccountContext context, Action act)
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
		public void Link_the_app_was_opened_with_is_read_at_launch_and_opens_its_screen_in_the_lobby()
		{
			using (var context = new AccountContext())
			{
				EngineHost.LaunchUri = "dalvatiaslots://slots.example/dfs";
				context.commandBinder.Bind("DeepLinkEvents_LaunchDeepLink").To(typeof(DeepLinkService).Assembly.GetType("Slingshot.Game.DeepLinkLaunchCommand"));
				context.Record("DFSViewEvents_OPEN");

				context.dispatcher.Dispatch("DeepLinkEvents_LaunchDeepLink");
				Assert.Empty(context.dispatched);
				context.Get<DeepLinkService>().enabled = true;

				Assert.Equal(new[] { "DFSViewEvents_OPEN" }, context.dispatched);
			}
		}

		[Fact]
		public void Reward_player_deep_link_credits_coins_and_saves_the_reward_once_the_service_is_enabled()
		{
			using (var context = new AccountContext())
			{
				var player = context.Get<BasePlayerModel>();
				double before = player.coins;
				var deepLinks = context.Get<DeepLinkService>();
				var changes = Saved(context, () =>
				{
					deepLinks.processLink("dalvatiaslots://slots.example/reward-player?coins=5000&reason=comeback");
					Assert.Equal(before, player.coins);
					deepLinks.enabled = true;
				});

				Assert.Equal(before + 5000, player.coins);
				var reward = changes.Single().lobby_view_reward_change;
				Assert.Equal("comeback", reward.reason);
				Assert.Equal(new[] { "coins:5000" }, reward.awards.Select(a => a.name + ":" + a.value));
			}
		}

		[Fact]
		public void New_facebook_connection_shows_the_reward_dialog_and_collecting_credits_the_configured_coins()
		{
			using (var context = new AccountContext())
			{
				string json = File.ReadAllText(Path.Combine(GameHost.FindRoot(), "003_Slingshot", "Configs", "incentivized_connect_config.json"));
				var config = Newtonsoft.Json.JsonConvert.DeserializeObject<calvetra.cascade.proto.IncentivizedConnectConfig>(json);
				var endpoint = context.Get<LoginModel>().getEndpointModelByType(LoginEndpointType.FACEBOOK);
				endpoint.initialize(config);
				endpoint.isIncentivized = true;
				context.commandBinder.Bind(LoginEvent.LOGIN_SUCCEEDED).To<LoginSucceededCommand>();
				context.commandBinder.Bind(LoginEvent.APPLY_INCENTIVIZED_REWARD).To<ApplyIncentivizedLoginRewardCommand>();
				context.Record(LoginEvent.SHOW_SUCCESS_REWARD_DIALOG);
				var player = context.Get<BasePlayerModel>();
				double before = player.coins;

				var changes = Saved(context, () =>
				{
					context.dispatcher.Dispatch(LoginEvent.LOGIN_SUCCEEDED, new LoginEvent(LoginEvent.LOGIN_SUCCEEDED, LoginEndpointType.FACEBOOK, new Dictionary<string, object> { { "newUser", true } }));
					Assert.Equal(new[] { LoginEvent.SHOW_SUCCESS_REWARD_DIALOG }, context.dispatched);
					context.dispatcher.Dispatch(LoginEvent.APPLY_INCENTIVIZED_REWARD, new LoginEvent(LoginEvent.APPLY_INCENTIVIZED_REWARD, LoginEndpointType.FACEBOOK));
				});

				Assert.Equal(before + config.award.delta, player.coins);
				var award = changes.Single().award_user_change;
				Assert.True(award.award_context_typeSpecified);   // sent, not only read as the default
				Assert.Equal(AwardContextType.INCENTIVIZED_FB_CONNECT, award.award_context_type);
				Assert.Equal(new[] { "COINS:" + config.award.delta }, award.awards.Select(a => a.name + ":" + a.value));
				Assert.True(context.Get<AuthPersistentExternalLoginFlags>().isEndpointEnabled(LoginEndpointType.FACEBOOK));
			}
		}

		[Fact]
		public void Settings_saved_on_close_are_loaded_at_the_next_start()
		{
			using (var context = new AccountContext())
			{
				context.commandBinder.Bind("InitGameAudioCommand_configLoaded").To(typeof(OptionsModel).Assembly.GetType("Slingshot.Game.LoadOptionsConfigCommand"));
				var options = context.Get<OptionsModel>();
				options.initWithConfig(new calvetra.cascade.proto.OptionsConfig { volume = 1, shareUsage = false, pushNotes = false });
				options.volume = 0.25f;
				options.shareUsage = true;
				options.pushNotes = true;
				options.saveConfig();

				options.initWithConfig(new calvetra.cascade.proto.OptionsConfig { volume = 1 });
				context.dispatcher.Dispatch("InitGameAudioCommand_configLoaded");

				Assert.Equal((0.25f, true, true), (options.volume, options.shareUsage, options.pushNotes));
				Assert.Equal(0.25f, Singleton<Slingshot.Audio.GameAudioManager>.Instance.globalVolume);
			}
		}

		[Fact]
		public void Audio_category_without_params_passes_the_global_params_to_its_sounds()
		{
			var doc = new System.Xml.XmlDocument();
			doc.LoadXml("<category name='sfx'><audio name='spin' /></category>");
			var global = Slingshot.Audio.Config.AudioParameters.defaults;
			global.volume = 0.5f;

			var category = new Slingshot.Audio.Config.AudioCategoryDescription(doc.DocumentElement, global);

			Assert.Equal(0.5f, category.findAudioDescription("spin").parameters.volume);
		}

		/// <summary>A started server stand-in holding player 1001, and the context using it with that player's session.</summary>
		static GameServer.Server ServerWithSignedInPlayer(AccountContext context)
		{
			var server = GameHost.CreateServer(AccountContext.FreePort(), GameHost.FindRoot());
			server.Start();
			server.Players["1001"] = new GameServer.PlayerState { tntId = "1001", sessionToken = "token-1001" };
			context.Get<SessionTokenPersistence>().value = "token-1001";
			context.UseServer(server.BaseUrl);
			return server;
		}

		[Fact]
		public void Incentivised_push_config_from_the_server_is_kept_and_a_surfaced_one_rewards_the_returning_player()
		{
			using (var context = new AccountContext())
			{
				var server = ServerWithSignedInPlayer(context);
				context.commandBinder.Bind("NotificationEvents_Init").To<InitLocalNotifications>();
				context.commandBinder.Bind("RestServiceCommandEvent_GetIPNConfig").To<RequestIPNConfigCommand>();
				context.commandBinder.Bind("beginLapsedPlayerFlow").To(typeof(OptionsModel).Assembly.GetType("Slingshot.Game.LapsedPlayerCommand"));
				string file = Path.Combine(context.Get<CascadeFilePaths>().appDataDirectory, LocalNotificationModel.LOCAL_NOTIFICATIONS_FILENAME);

				context.dispatcher.Dispatch("NotificationEvents_Init");
				context.dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig"));
				context.RunUntil(() => File.Exists(file));
				server.Stop();

				// The next start reads them back; a day later the first one has surfaced.
				var kept = new LocalNotificationModel(context.Get<CascadeFilePaths>())._cachedIncentivisedPNConfig;
				Assert.Equal(new ulong[] { 1440, 4320 }, kept.incentivisedPns.Select(pn => (pn.timeOfSurfacing - pn.timeOfScheduling) / 60000));
				kept.incentivisedPns[0].timeOfSurfacing = (ulong)Singleton<ServerTime>.Instance.GetServerEpochTime() - 1;
				context.Get<LocalNotificationModel>()._cachedIncentivisedPNConfig = kept;
				Dictionary<string, string> rewarded = null;
				context.dispatcher.AddListener("beginRewardPlayer", (IEvent e) => rewarded = e.data as Dictionary<string, string>);
				var changes = Saved(context, () => context.dispatcher.Dispatch("beginLapsedPlayerFlow"));

				Assert.Equal("500000", rewarded["coins"]);
				Assert.Equal("incentivised", changes.Single().lobby_view_reward_change.reason);
			}
		}

		[Fact]
		public void Registered_push_service_asks_the_game_server_to_send_a_timed_notification()
		{
			using (var context = new AccountContext())
			{
				var server = ServerWithSignedInPlayer(context);
				context.commandBinder.Bind("Send_PushNotification").To<Slingshot.Game.PushNotification.SendPushNotificationCommand>();
				var properties = AccountContext.BuildProperties();
				properties["gcm.sender.id"] = "1234567890";
				context.Get<BuildConfigModel>().init(properties);
				// What the scenes hold when the game makes its subsystems (SlotsBootstrap.Awake).
				new UnityEngine.GameObject("__Bootstrap");
				var handler = new UnityEngine.GameObject("AppActivityHandler");
				handler.tag = "AppEventHandler";
				handler.AddComponent<ActivityHandler>();
				((Slingshot.Game.Game)context.Get<IGame>()).createSubSystems();
				var push = context.Get<Slingshot.Game.PushNotification.PushService>();

				push.register("1001");
				push.pushMessage("collectCollectible", 60000);
				context.RunUntil(() => server.Pushes.Count > 0);
				server.Stop();

				Assert.True(UAirship.IsPushEnabled());
				Assert.True(context.Get<OptionsModel>().pushNotes);
				Assert.StartsWith("template=collectCollectible&parameters=&delay=60000&", server.Pushes.Single());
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

		[Fact]
		public void Save_interval_still_sends_a_queued_change_after_the_game_is_paused_and_resumed()
		{
			using (var context = new AccountContext())
			{
				var sent = new List<object>();
				context.dispatcher.AddListener("SaveChangelist", (IEvent e) => sent.Add(e.data));
				context.Get<TntId>().value = "1001";
				var save = context.Get<Slingshot.Save.SaveService>();
				save.saveIntervalSeconds = 1;
				save.setupTimer();
				context.dispatcher.Dispatch("GameEvents_PAUSED");
				context.dispatcher.Dispatch("GameEvents_RESUMED");
				context.commandBinder.Bind("TutorialPopupEvents_MarkTutorialSeen").To<MarkTutorialSeenCommand>();
				context.dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", new DataEvent("TutorialPopupEvents_MarkTutorialSeen", false, MarkTutorialSeenCommand.makeData(3)));

				Assert.True(context.RunUntil(() => sent.Count > 0));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void A_failed_save_is_sent_again_on_the_next_save_interval_not_at_once(bool pendingReauth)
		{
			using (var context = new AccountContext())
			{
				var sent = new List<object>();
				context.dispatcher.AddListener("SaveChangelist", (IEvent e) => sent.Add(e.data));
				context.Get<TntId>().value = "1001";
				var save = context.Get<Slingshot.Save.SaveService>();
				save.saveIntervalSeconds = 1;
				save.setupTimer();
				context.commandBinder.Bind("TutorialPopupEvents_MarkTutorialSeen").To<MarkTutorialSeenCommand>();
				context.dispatcher.Dispatch("TutorialPopupEvents_MarkTutorialSeen", new DataEvent("TutorialPopupEvents_MarkTutorialSeen", false, MarkTutorialSeenCommand.makeData(3)));
				save.flushLocalChanges();
				Assert.Single(sent);

				// The server is down (500), or the save waits for a new sign-in (its event carries the save's time):
				// the batch waits for the next tick instead of going out again at once.
				var failed = pendingReauth ? new Slingshot.Save.SaveResponseEvent(Slingshot.Save.SaveResponseEvent.SAVE_PENDING_REAUTH, DateTime.UtcNow)
					: new Slingshot.Save.SaveResponseEvent(Slingshot.Save.SaveResponseEvent.SAVE_FAILED, 500);
				context.dispatcher.Dispatch(failed.type, failed);
				Assert.Single(sent);
				Assert.True(context.RunUntil(() => sent.Count == 2));
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Upsight_content_is_asked_for_a_placement_only_when_the_player_shares_usage(bool shareUsage)
		{
			using (var context = new AccountContext())
			{
				Func<string, Type> type = name => typeof(OptionsModel).Assembly.GetType("Slingshot.Game." + name);
				context.injectionBinder.Bind<PlayhavenModel>().ToSingleton();
				context.injectionBinder.Bind(type("PlayHavenQueueService")).ToSingleton();
				context.injectionBinder.Bind(type("PlayHavenDisplayContentManager")).ToSingleton();
				context.commandBinder.Bind("event_playhaven_init").To(type("PlayHavenInitCommand"));
				context.commandBinder.Bind("event_playhaven_show_placement").To(type("PlayHavenDisplayContentCommand"));
				context.Get<KillSwitchService>().playHavenEnabled = true;
				context.Get<OptionsModel>().shareUsage = shareUsage;
				int before = Upsight.Upsight.ContentRequests.Length;
				string answer = null;
				Action<string, string> answered = (placement, error) => answer = error;
				Upsight.UpsightManager.contentRequestFailedEvent += answered;

				context.dispatcher.Dispatch("event_playhaven_init");
				context.dispatcher.Dispatch("event_playhaven_show_placement", Activator.CreateInstance(type("PlacementPayload"), 0, true));   // level up, preload

				BuildConfigModel buildConfig = context.Get<BuildConfigModel>();
				Assert.Equal((buildConfig.playHavenToken, buildConfig.playHavenSecret), (Upsight.Upsight.Token, Upsight.Upsight.Secret));   // the Android build's init
				Assert.Equal(!shareUsage, context.Get<PlayhavenModel>().optedOut);
				Assert.Equal(shareUsage ? 1 : 0, Upsight.Upsight.ContentRequests.Skip(before).Count(p => p.StartsWith("level_up_")));
				if (shareUsage)
					Assert.True(context.RunUntil(() => answer != null) && answer.StartsWith("No content available"), answer);
				Upsight.UpsightManager.contentRequestFailedEvent -= answered;
			}
		}
	}
}
