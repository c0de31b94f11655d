/*
 * A queued, ticked action with an id, a duration, a start time, a progress fraction and the time
 * remaining. It can be started, forced to finish and disposed.
 */
using System;
using Slingshot.Core;

namespace Slingshot.Game {
    public interface IAction : IDisposable, ITickHandler {
        ActionQueue queue { get; set; }
        uint duration { get; }
        long startTime { get; set; }
        uint id { get; }
        bool started { get; }
        bool done { get; }
        float fractionDone { get; }
        uint timeRemaining { get; }

        void start();
        void forceFinish();
    }
}
