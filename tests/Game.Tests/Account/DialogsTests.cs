using System.Collections.Generic;
using System.Linq;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Rate-app answer (40), the Android back key (44), the new-content restart warning (46), the switched-off age gate (42) and the dialogs' back particles on the program's own classes.</summary>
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
		public void Android_back_key_reaches_the_game_once_per_press_and_not_again_within_half_a_second()
		{
			using (var context = new AccountContext())
			{
				int pressed = 0;
				new UnityEngine.GameObject("AppActivityHandler").AddComponent<ActivityHandler>().OnBackKeyPressed += () => pressed++;
				UnityEngine.EngineHost.PressKey(UnityEngine.KeyCode.Escape);
				for (int i = 0; i < 3; i++) UnityEngine.EngineHost.Frame(0.05f);
				UnityEngine.EngineHost.PressKey(UnityEngine.KeyCode.Escape);
				for (int i = 0; i < 3; i++) UnityEngine.EngineHost.Frame(0.05f);
				Assert.Equal(1, pressed);
				UnityEngine.EngineHost.Frame(0.5f);
				UnityEngine.EngineHost.PressKey(UnityEngine.KeyCode.Escape);
				for (int i = 0; i < 3; i++) UnityEngine.EngineHost.Frame(0.05f);
				Assert.Equal(2, pressed);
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

		static string Index(uint version)
		{
			return "{\"DlcIndex\":[{\"Package\":{\"name\":\"slot7\",\"assetPacks\":[{\"assetPack\":{\"crc\":0,\"length\":100,\"src\":\"slot7-all-r" + version + ".pak\",\"tier\":\"all\",\"lang\":\"\",\"version\":\"" + version + "\"}}]}}]}";
		}

		/// <summary>New content whose index request failed (500 on each of its three tries) is asked for again, not read from the older content's index file.</summary>
		[Fact]
		public void New_content_index_is_asked_again_after_a_failed_request_not_read_from_the_older_index_file()
		{
			using (var context = new AccountContext())
			{
				context.StartServer();
				int asked = 0;
				context.replies["/rest/dlc"] = request => ++asked <= 3 ? AccountContext.Text(500, "text/plain", "busy") : AccountContext.Text(200, "application/json", Index(2));
				context.Get<CascadeConfigModel>().bootstrapConfig = new calvetra.cascade.proto.BootStrapConfig { asset_config = new calvetra.cascade.proto.AssetConfig { client_asset_base_url = "http://127.0.0.1:1/" } };
				Slingshot.Assets.DlcIndex.cacheDlcIndexToFile(Slingshot.Assets.DlcIndex.fromJSON(Index(1)), System.IO.Path.Combine(context.Get<CascadeFilePaths>().assetsDlcDirectory, "dlc_index.fb"));
				UnityEngine.PlayerPrefs.SetString("dlc_index", "1");
				UnityEngine.PlayerPrefs.SetString("dlc_branch", "main");
				context.commandBinder.Bind("DlcIndex").To<GetDlcIndexCommand>();
				context.Record(InitAssetManagerCommand.INIT);
				BootstrapComponent.dlcVersion = 2;
				BootstrapComponent.dlcBranch = "main";
				try
				{
					context.dispatcher.Dispatch("DlcIndex", new RestServiceCommandEvent("DlcIndex"));
					context.RunUntil(() => context.dispatched.Contains(InitAssetManagerCommand.INIT));

					Assert.Equal(4, asked);
					Assert.Equal(2f, context.Get<Slingshot.Assets.AssetManager>().getAssetPack("slot7").getVersion());
				}
				finally
				{
					BootstrapComponent.dlcVersion = 0;
					BootstrapComponent.dlcBranch = null;
				}
			}
		}

		[Fact]
		public void Back_particles_shown_again_after_their_texture_was_released_get_a_new_one_and_their_camera()
		{
			UnityEngine.Camera camera = new UnityEngine.GameObject("render_camera_particles_back").AddComponent<UnityEngine.Camera>();
			Slingshot.Game.Game._particleCameras.Add(camera);
			int layer = Slingshot.Game.Game._particleCameras.size - 1;
			try
			{
				UnityEngine.GameObject parent = Slingshot.Display.DisplayElementUtils.createEmptyGameObject("dialogViewManager");
				Slingshot.Display.UIDialogViewManager dialogs = parent.AddComponent<Slingshot.Display.UIDialogViewManager>();
				dialogs.setupDialog(null, "dialogViewManager", parent, layer, 2);

				dialogs.getReadyToShowParticlesInBack();
				UnityEngine.RenderTexture first = camera.targetTexture;
				dialogs.destroyRenderTextureForBackParticles();
				dialogs.getReadyToShowParticlesInBack();

				Assert.True(camera.gameObject.activeSelf);
				Assert.NotNull(camera.targetTexture);
				Assert.NotSame(first, camera.targetTexture);
			}
			finally
			{
				Slingshot.Game.Game._particleCameras.RemoveAt(layer);
			}
		}

		static Slingshot.Display.UIDialogViewManager DialogManager(List<string> events)
		{
			UnityEngine.GameObject parent = Slingshot.Display.DisplayElementUtils.createEmptyGameObject("dialogViewManager");
			Slingshot.Display.UIDialogViewManager dialogs = parent.AddComponent<Slingshot.Display.UIDialogViewManager>();
			dialogs.setupDialog(null, "dialogViewManager", parent, -1, 2);
			foreach (string type in new[] { "UIDialog_FIRST_OPENED", "UIDialog_LAST_CLOSED" })
				dialogs.rootView.addListener(type, (IEvent e) => events.Add(type));
			return dialogs;
		}

		static Slingshot.Display.UIDialogView Dialog(string name)
		{
			Slingshot.Display.UIDialogView dialog = Slingshot.Display.DisplayElementUtils.createView<Slingshot.Display.UIDialogView>(name);
			dialog.setup(name);
			return dialog;
		}

		[Fact]
		public void Dialog_opened_in_place_of_the_others_keeps_its_cover()
		{
			var events = new List<string>();
			Slingshot.Display.UIDialogViewManager dialogs = DialogManager(events);
			dialogs.openDialog(Dialog("first"));
			dialogs.openDialog(Dialog("second"));
			Slingshot.Display.UIDialogView only = Dialog("only");
			dialogs.openDialog(only, true);

			Assert.Same(only, dialogs.frontMostDialog);
			Assert.Equal(1u, dialogs.numDialogs);
			Assert.Equal(0.85f, dialogs.rootView.element.gameObject.GetComponentsInChildren<UnityEngine.UI.Image>(true).Single().color.a, 3);   // the cover
			Assert.Equal(new[] { "UIDialog_FIRST_OPENED", "UIDialog_LAST_CLOSED", "UIDialog_FIRST_OPENED" }, events);
		}

		[Fact]
		public void Closing_the_front_dialog_brings_the_next_forward_without_a_first_opened_event()
		{
			var events = new List<string>();
			Slingshot.Display.UIDialogViewManager dialogs = DialogManager(events);
			Slingshot.Display.UIDialogView first = Dialog("first"), second = Dialog("second");
			dialogs.openDialog(first);
			dialogs.openDialog(second);
			dialogs.removeDialog(second);

			Assert.Same(first, dialogs.frontMostDialog);
			Assert.Equal(new[] { "UIDialog_FIRST_OPENED" }, events);
			dialogs.removeDialog(first);
			Assert.Equal(new[] { "UIDialog_FIRST_OPENED", "UIDialog_LAST_CLOSED" }, events);
		}

		[Fact]
		public void With_both_age_gates_switched_off_the_lobby_counts_the_gate_as_passed()
		{
			var config = new CascadeConfigModel();
			var gates = new calvetra.cascade.proto.AgeCheckConfig { ageGateDisabled = true, simpleGateDisabled = true };
			config.bootstrapConfig = new calvetra.cascade.proto.BootStrapConfig { ageCheckConfig = gates };
			var model = new AgeGateModel { _cascadeConfigModel = config, _playerStatsModel = new PlayerStatsModel(config) };

			Assert.True(model.isAgeGateShown());
			gates.ageGateDisabled = false;
			Assert.False(model.isAgeGateShown());
		}
	}
}
