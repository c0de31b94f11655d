// On the started program: holding the spin button starts auto spin, the cancel event stops it; a collect
// bonus is credited and saved. A start of its own: MachineTests' refused spin leaves the store up over the machine.
#if HOST_START
using System.Linq;
using Game.Tests.Econ;
using Slingshot.Game;
using UnityEngine;
using Xunit;
using static Game.Tests.Machine.MachineTests;

namespace Game.Tests.Machine
{
	public class AutoSpinAndCollectTests : IClassFixture<EconProgram>
	{
		readonly EconProgram _program;

		public AutoSpinAndCollectTests(EconProgram program)
		{
			_program = program;
		}

		[Fact]
		public void HoldingSpinStartsAutoSpinAndTheCancelStopsIt()
		{
			Assert.Equal("Pass", Tap("slot1/_Buttons_BtnSlotGame"));
			Assert.True(_program.RunUntil(() => Shown("btn_spin"), 60));
			_program.RunUntil(() => false, 3);
			int spins = 0;
			_program.dispatcher.AddListener("SlotEvents_SendSpinChange", (strange.extensions.dispatcher.eventdispatcher.api.IEvent e) => spins++);
			GameObject spin = Resources.FindObjectsOfTypeAll<Transform>().First(t => t.name == "btn_spin" && t.gameObject.activeInHierarchy).gameObject;

			// A press alone never spins (a plain tap spins on release); held past holdTimeAutoTrigger it starts auto spin.
			UnityEngine.EventSystems.ExecuteEvents.Execute(spin, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current), UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
			// The hold is timed by ServerTime's wall-clock tick, so these frames run at the player's pace.
			for (int frame = 0; frame < 150 && !Shown("btn_stop"); frame++)
			{
				EngineHost.Frame(1 / 30f);
				System.Threading.Thread.Sleep(33);
			}
			Assert.True(Shown("btn_stop"));
			UnityEngine.EventSystems.ExecuteEvents.Execute(spin, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current), UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);

			_program.dispatcher.Dispatch(CancelAutoSpinEvent.CANCEL_AUTO_SPIN);
			int cancelledAt = spins;
			_program.RunUntil(() => false, 8);
			Assert.True(spins <= cancelledAt + 1, "spins after the cancel: " + (spins - cancelledAt));
		}

		[Fact]
		public void CollectBonusCreditsItsCoinsAndTheServerKeepsTheCollectTime()
		{
			BasePlayerModel player = _program.Get<BasePlayerModel>();
			double before = player.coins;

			_program.dispatcher.Dispatch("CollectionsEvents_collectCollectionsRequest", new Slingshot.Core.DataEvent("CollectionsEvents_collectCollectionsRequest", false, CollectCollectionsCommand.createData("minor", "s1", 1234567)));

			// The collect is saved at once (CollectBonusChange): the server credits the same coins and keeps the time.
			ulong time;
			EngineHost.Pause(true);
			Assert.True(_program.RunUntil(() => _program.player.collectTimes.TryGetValue("s1", out time) && time == 1234567, 30));
			EngineHost.Pause(false);
			Assert.Equal(500, player.coins - before);   // s1_collections: the minor bonus of level 1
			Assert.True(_program.RunUntil(() => _program.player.coins == (long)player.coins, 10), "server coins " + _program.player.coins);
		}
	}
}
#endif
