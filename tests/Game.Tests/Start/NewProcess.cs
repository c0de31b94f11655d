// A start in the test run stands for a new process: the program's static state of an earlier start is gone.
using System.Reflection;
using Slingshot.Game;

namespace Game.Tests.Start
{
    public static class NewProcess
    {
        /// <summary>No commands in flight, no main-thread work queued by Loom, and no store view kept from an earlier start.</summary>
        public static void Begin()
        {
            RestServiceCommand._currentCommands.Clear();
            foreach (string queue in new[] { "s_queueActions", "s_currentActions", "s_delayed", "s_currentDelayed", "s_actions" })
                ((dynamic)typeof(Lanmefen.Util.Loom).GetField(queue, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            typeof(MTXService).Assembly.GetType("Slingshot.Game.CreateStoreCommand").GetField("_storeView", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
