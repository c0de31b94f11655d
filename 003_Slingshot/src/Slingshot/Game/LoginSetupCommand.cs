/*
 * Sets up the login feature: binds LoginModel as a singleton, pairs each login dialog and button
 * view with its mediator, and maps each listed LoginEvent type to its command. With the singleton
 * binding, every login command shares one LoginModel, which LoginCommandBase gets from the
 * injection binder. Commands dispatch further LoginEvents back through these bindings, which
 * chains the steps of the flow.
 */
using strange.extensions.command.impl;
using strange.extensions.mediation.api;

namespace Slingshot.Game
{
	public class LoginSetupCommand : EventCommand
	{
		[Inject]
		public IMediationBinder mediationBinder
		{
			get;
			set;
		}

		public LoginSetupCommand() :base()
		{
		}
		
		public override void Execute()
		{
			mapSingletons();
			mapViews();
			mapEvents();
		}
		
		private void mapSingletons()
		{
			injectionBinder.Bind<LoginModel>().ToSingleton();
		}
		
		private void mapViews()
		{
			// The Show dialog commands create these views; the mediation binder pairs each view
			// type with its mediator.
			mediationBinder.BindView<LoginErrorDialogView>().To<LoginErrorDialogMediator>();
			mediationBinder.BindView<LoginReplaceDataDialogView>().To<LoginReplaceDataDialogMediator>();
			mediationBinder.BindView<LoginStartDialogView>().To<LoginStartDialogMediator>();
			mediationBinder.BindView<LoginSuccessRewardDialogView>().To<LoginSuccessRewardDialogMediator>();
			mediationBinder.BindView<LoginSuccessDialogView>().To<LoginSuccessDialogMediator>();
			mediationBinder.BindView<LoginButtonView>().To<LoginButtonMediator>();
		}
		
		private void mapEvents()
		{
			// For example, LoginFailedCommand dispatches SHOW_ERROR_DIALOG and
			// LoginReauthorizeCommand dispatches START_LOGOUT_FLOW, and these bindings route each
			// one to the matching command below.
			commandBinder.Bind(LoginEvent.INIT).To<LoginInitCommand>();
			commandBinder.Bind(LoginEvent.START_LOGIN_FLOW).To<StartLoginFlowCommand>();
			commandBinder.Bind(LoginEvent.START_LOGOUT_FLOW).To<StartLogoutFlowCommand>();
			commandBinder.Bind(LoginEvent.SHOW_START_DIALOG).To<ShowLoginStartDialogCommand>();
			commandBinder.Bind(LoginEvent.SHOW_REPLACE_DATA_DIALOG).To<ShowLoginReplaceDataDialogCommand>();
			commandBinder.Bind(LoginEvent.APPLY_INCENTIVIZED_REWARD).To<ApplyIncentivizedLoginRewardCommand>();
			commandBinder.Bind(LoginEvent.SHOW_ERROR_DIALOG).To<ShowLoginErrorDialogCommand>();
			commandBinder.Bind(LoginEvent.SHOW_SUCCESS_REWARD_DIALOG).To<ShowLoginSuccessRewardDialogCommand>();
			commandBinder.Bind(LoginEvent.SHOW_SUCCESS_DIALOG).To<ShowLoginSuccessDialogCommand>();
			commandBinder.Bind(LoginEvent.LOGIN_SUCCEEDED).To<LoginSucceededCommand>();
			commandBinder.Bind(LoginEvent.LOGIN_FAILED).To<LoginFailedCommand>();
			commandBinder.Bind(LoginEvent.REAUTHORIZE).To<LoginReauthorizeCommand>();
		}
	}
}
