// A start in the test run stands for a new process: the program's static state of an earlier start is gone.
using System.Reflection;
using Slingshot.Game;

namespace Game.Tests.Start
{
    public static class NewProcess
    {
        /// <summary>No commands in flight, no store view and no Google games platform kept from an earlier start.</summary>
        public static void Begin()
        {
            RestServiceCommand._currentCommands.Clear();
            typeof(MTXService).Assembly.GetType("Slingshot.Game.CreateStoreCommand").GetField("_storeView", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(Slingshot.GoogleServices.VelvetGoogleGames).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
