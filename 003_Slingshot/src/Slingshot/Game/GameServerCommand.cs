using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    /// <summary>
    /// Game Server command class. Used for Game Server specific logic
    /// </summary>
    public class GameServerCommand : RestServiceCommand
    {
        public GameServerCommand()
        {
        }

        [Inject]
        public BasePlayerModel playerModel { get; set; }

        [Inject]
        public PlayerStatsModel playerStatsModel { get; set; }

        [Inject]
        public GameServerCommandQueue gameServerCommandQueue { get; set; }

        protected override void populate()
        {
            base.populate();
        }

        /// <summary>
        /// Override Execute()
        /// If auth state is AUTHORIZED, continue execution of this command, else, queue this command
        /// </summary>
        public override void Execute()
        {
            // Only the AUTHORIZED state runs straight away; any other auth state, including a
            // pending one, sends the command down the queue branch.
            if (AuthStates.AUTHORIZED .Equals(authService.state))
            {
                base.Execute();
            }
            else
            {
                // Auth flow commands must run while unauthorized, since they are what produce the
                // authorized state; queuing them would leave the queue waiting forever.
                if (this is AuthFlowCommand)
                {
                    base.Execute();
                }
                else
                {
                    queueGameServerCommand();
                }
            }
        }

        /// <summary>
        /// A 401 first reports failure to this command's own handler, then starts a new sign-in so
        /// that commands queued later can run once it succeeds.
        /// </summary>
        protected override void processHttpUnauthorized(IEvent error)
        {
            onFailureHandler(error);
            reauthenticate();
        }

        /// <summary>
        /// Queue this command
        /// </summary>
        protected void queueGameServerCommand()
        {
            gameServerCommandQueue.queue(this);
        }

        /// <summary>
        /// Reauthenticate the player
        /// </summary>
        protected void reauthenticate()
        {
            authService.reauthenticate(onReauthenticationSucceeded, onReauthenticationFailed);
        }

        /// <summary>
        /// Called when reauthentication fails
        /// Check if this command is an instance of AuthFlowCommand
        /// If true, onFailureHandler is called
        /// If false, command is inserted into queue
        /// </summary>
        protected virtual void onReauthenticationFailed()
        {
            if (this is AuthFlowCommand)
            {
                onFailureHandler(null);
            }
            else
            {
                // Uses insert rather than queue, so a failed reauthentication puts the command
                // back for a later attempt instead of dropping it.
                gameServerCommandQueue.insert(this);
            }
        }

        /// <summary>
        /// When reauthentication succeeds...
        /// Run queued game server commands
        /// </summary>
        protected virtual void onReauthenticationSucceeded()
        {
            // The queue is drained only after a successful sign-in, and this command itself is not
            // retried by this step.
            runQueuedGameServerCommands();
        }

        /// <summary>
        /// Run all queued game server commands
        /// </summary>
        private void runQueuedGameServerCommands()
        {
            gameServerCommandQueue.run();
        }
    }
}
