/*
 * Debug context built on BootstrapContext that binds debug event names to their commands, so
 * dispatching UPDATE_COINS, for example, runs DebugAddCoinsCommand.
 */
using UnityEngine;
using strange.extensions.context.api;

namespace Slingshot.Game {
    public class DebugMenuContext : BootstrapContext
    {
        public DebugMenuContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void addCoreComponents()
        {
            base.addCoreComponents();
        }

        public override IContext Start()
        {
            base.Start();
            return this;
        }

        protected override void mapBindings()
        {
            // Base bindings are mapped first, then this context's own; injectSingletons,
            // mapMediators and executeCommands add nothing.
            base.mapBindings();

            injectSingletons();
            mapMediators();
            mapEvents();
            executeCommands();
        }

        protected void injectSingletons()
        {
        }

        protected void mapMediators()
        {
        }

        protected void mapEvents()
        {
            // slot events
            commandBinder.Bind(DebugEvent.DEBUG_GO_TO_RAINING_MONEY).To<RainMoneyTransitionCommand>();

            commandBinder.Bind(DebugEvent.UPDATE_COINS).To<DebugAddCoinsCommand>();
            commandBinder.Bind(DebugEvent.UPDATE_DIAMONDS).To<DebugAddDiamondsCommand>();
            commandBinder.Bind(DebugEvent.UPDATE_XP).To<DebugAddXPCommand>();
            commandBinder.Bind(DebugEvent.LEVEL_UP_XP).To<DebugLevelUpXpCommand>();
            commandBinder.Bind(DebugEvent.UNLOCK_TO_LEVEL).To<DebugUnlockSuiteCommand>();

            // Target of the FORCE_SERVER_SAVE that DebugUnlockSuiteCommand dispatches.
            commandBinder.Bind(DebugEvent.FORCE_SERVER_SAVE).To<ForceServerSaveDebugCommand> ();
        }

        protected void executeCommands()
        {
        }
    }
}
