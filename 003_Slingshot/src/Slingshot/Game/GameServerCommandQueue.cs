/*
 * Collects game server commands keyed by their event type and executes them in one batch; queue
 * and insert behave the same.
 */
using System.Collections.Generic;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class GameServerCommandQueue
    {
        private Dictionary<string, GameServerCommand> queuedCommands = new Dictionary<string, GameServerCommand>();

        public GameServerCommandQueue()
        {
        }

        public void queue(GameServerCommand command)
        {
            // A command whose type is already queued is dropped, so the first one queued for a
            // type wins until run clears the queue.
            if (!queuedCommands.ContainsKey(command.evt.type.ToString()))
            {
                queuedCommands.Add(command.evt.type.ToString(), command);
            }
        }
        
        public void run()
        {
            if (queuedCommands.Count > 0)
            {
                // Execution order follows Dictionary enumeration. A command that queues another
                // during this loop changes the dictionary mid-enumeration, which throws
                // InvalidOperationException.
                foreach (GameServerCommand command in queuedCommands.Values)
                {
                    command.Execute();
                }

                queuedCommands.Clear();
            }
        }

        public void insert(GameServerCommand command)
        {
            if (!queuedCommands.ContainsKey(command.evt.type.ToString()))
            {
                queuedCommands.Add(command.evt.type.ToString(), command);
            }
        }
    }
}
