/*
 * Registers the collectibles feature with the Strange binders: a mediator for the chance-packs
 * dialog view, three event-name-to-command bindings, and singleton bindings for the two
 * collectibles config models.
 */
using Slingshot.Game;
using strange.extensions.command.impl;

namespace Torlador.Game
{
	public class CollectiblesSetupCommand : EventCommand
	{
		[Inject]
		public KillSwitchService killSwitchService { get; set; }

		[Inject]
		public strange.extensions.mediation.api.IMediationBinder mediationBinder { get; set; }

		public override void Execute()
		{
			// When the kill switch reports collectibles as disabled, this command makes none of
			// these mediation, command or injection bindings.
			if (killSwitchService.collectiblesEnabled) {
				// Setup bindings
				mediationBinder
				.Bind<CollectiblesChancePacksDialogView> ()
				.To<CollectiblesChancePacksDialogMediator> ();

				// Setup commands
				commandBinder
				.Bind("CollectiblesEvents_SendCollectibleChange")
				.To<SendCollectiblesChangeCommand>();

				commandBinder
				.Bind("CollectiblesEvents_openCollectiblesDialog")
				.To<OpenCollectiblesViewCommand>();

				commandBinder
				.Bind("CollectiblesEvents_openChancePacksDialog")
				.To<OpenCollectiblesChancePacksDialogCommand>();

				// bindings
				injectionBinder.Bind<CollectiblesConfigModel> ().ToSingleton ();
				injectionBinder.Bind<CollectiblesUIConfigModel> ().ToSingleton ();
			}
		}
	}
}
