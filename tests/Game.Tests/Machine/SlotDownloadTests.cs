// On the started program: slot2 is locked (the why-locked dialog); once unlocked its packs, not yet on the
// device, make it downloadable; the download dialog fetches them from the server, after which slot2 is entered and spun.
#if HOST_START
using System.Linq;
using Game.Tests.Econ;
using Slingshot.Assets;
using Slingshot.Game;
using UnityEngine;
using Xunit;
using static Game.Tests.Machine.MachineTests;

namespace Game.Tests.Machine
{
	public class SlotDownloadTests : IClassFixture<EconProgram>
	{
		readonly EconProgram _program;

		public SlotDownloadTests(EconProgram program)
		{
			_program = program;
		}

		static bool IconShows(string state)
		{
			return Resources.FindObjectsOfTypeAll<Transform>().Any(t => t.name == state && t.parent != null && t.parent.name == "slot2" && t.gameObject.activeInHierarchy);
		}

		[Fact]
		public void LockedSlotUnlocksThenDownloadsItsPacksAndIsEnteredAndSpun()
		{
			Assert.True(IconShows("State_lock"));
			Assert.Equal("Pass", Tap("slot2/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => GameObject.Find("SlotLockedDialogView/btnClose") != null, 10));   // the dialog's panel loads after its view
			Assert.Equal("Pass", Tap("SlotLockedDialogView/btnClose"));
			Assert.True(_program.RunUntil(() => !Shown("SlotLockedDialogView"), 10));

			_program.Get<PlayerStatsModel>().xp.level = 3;
			_program.dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
			_program.dispatcher.Dispatch("SlotIconView_OnSlotStateChanged");
			IAssetPack layout = _program.Get<AssetManager>().getAssetPack("slot2Layout");
			Assert.Equal(AssetPackStatus.REMOTE, layout.getStatus());
			Assert.True(_program.RunUntil(() => IconShows("State_download") && !IconShows("State_lock"), 10));

			Assert.Equal("Pass", Tap("slot2/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => Shown("btnDownload"), 10));
			Assert.NotNull(GameObject.Find("anchorSlotIcon/_SlotsIcons_slot2"));
			Assert.Equal("Pass", Tap("btnDownload"));
			Assert.True(_program.RunUntil(() => layout.getStatus() == AssetPackStatus.AVAILABLE && !IconShows("State_download"), 30));

			Assert.Equal("Pass", Tap("slot2/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => Shown("btn_spin") && _program.Get<MachineModeModel>().description.id == "slot2", 60));
			_program.RunUntil(() => false, 3);   // the machine's intro
			Assert.Equal("Pass", Tap("panel_bet_controls/btn_spin"));
			Assert.True(_program.RunUntil(() => Shown("btn_stop"), 5));
			Assert.True(_program.RunUntil(() => Shown("btn_spin"), 30));
		}
	}
}
#endif
