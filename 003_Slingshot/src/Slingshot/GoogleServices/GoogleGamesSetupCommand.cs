/*
 * Binds the Google Games service for the current platform and, when one is available, wires its
 * commands and dependencies. The real GoogleGamesService is bound first. An emulator gets
 * GoogleGamesEmulator; Android (except Kindle) with an app ID, or iOS with an OAuth ID, gets
 * VelvetGoogleGames when supported. Every other case rebinds to NullGamesService, and no endpoint
 * or commands are set up.
 */
using Slingshot.Game;
using Slingshot.Rest;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace Slingshot.GoogleServices
{
    public class GoogleGamesSetupCommand : EventCommand
    {
        public const string GOOGLE_SETUP = "GoogleSetupCommand";

        private LoginModel _loginModel;
        private BuildConfigModel _buildConfigModel;
        private IGoogleGamesService _googleGamesService;

        public GoogleGamesSetupCommand(LoginModel loginModel, BuildConfigModel buildConfigModel) : base()
        {
            _loginModel = loginModel;
            _buildConfigModel = buildConfigModel;
        } // constructor.

        public override void Execute()
        {
            injectionBinder.Bind<IGoogleGamesService>().To<GoogleGamesService>().ToSingleton();
            _googleGamesService = injectionBinder.GetInstance<IGoogleGamesService>();
            
            // The emulator check comes first and returns, so the platform checks below never run
            // on an emulator.
            if (BuildGlobalProperties.isRunningOnEmulator)
            {
                setupGoogleGames(GoogleGamesEmulator.create(_buildConfigModel.googleGamesAppId));
                return;
            }
            // Android uses the app ID, while iOS below uses the OAuth ID.
            if(BuildGlobalProperties.isAndroid && VelvetGoogleGames.isSupported() && _buildConfigModel.hasGoogleGamesAppId && !BuildGlobalProperties.isKindle)
			{
                setupGoogleGames(VelvetGoogleGames.create(_buildConfigModel.googleGamesAppId, dispatcher));
			}
            else if (BuildGlobalProperties.isIOS && VelvetGoogleGames.isSupported() && _buildConfigModel.hasGoogleGamesOAuthId)
            {
                // if no android, go with what we can get
                setupGoogleGames(VelvetGoogleGames.create(_buildConfigModel.googleGamesOAuthId, dispatcher));
            }
			else // all other platforms not supporting google games
			{
				// unbind the google services and bind the null version
				injectionBinder.Unbind<IGoogleGamesService>();
				// Unbinding first replaces the singleton bound at the top, and re-resolving makes
				// the field point to the null service.
				injectionBinder.Bind<IGoogleGamesService>().To<NullGamesService>().ToSingleton();
				_googleGamesService = injectionBinder.GetInstance<IGoogleGamesService>();
			} // else.
        } // function.

        private void setupGoogleGames(IVelvetGoogleGames googleGames)
        {
            // The service must be set up with its native wrapper before it is registered as a
            // login endpoint.
            _googleGamesService.setup(googleGames);

            _loginModel.registerEndpoint(_googleGamesService, new LoginEndpointModel(LoginEndpointType.GOOGLE, new GoogleGamesLoginEndpointEventAdapter()));

            // map google play commands.
            commandBinder.Bind(GoogleGamesContextEvent.LOG_IN).To<GoogleGamesLogInCommand>();
            // These commands are only bound on supported platforms; under NullGamesService these
            // events have no command.
            commandBinder.Bind(GoogleGamesContextEvent.LOG_OUT).To<GoogleGamesLogOutCommand>();
            commandBinder.Bind(GoogleGamesContextEvent.SHOW_GOOGLE_OPTIONS).To<ShowGoogleOptionsDialogCommand>();
            commandBinder.Bind(GoogleGamesContextEvent.SHOW_ACHIEVEMENTS).To<GoogleGamesShowAchievementsCommand>();

            // quests.
            commandBinder.Bind("Setup_Quests").To<QuestsSetupCommand>();

            // achievements.
            commandBinder.Bind("Setup_Achievements").To<AchievementsSetupCommand>();

            // update login.
            commandBinder.Bind(GoogleLoginAfterUpdateCommand.GOOGLE_LOGIN).To<GoogleLoginAfterUpdateCommand>();

            // dependency mapping.
            injectionBinder.Bind<IAchievementsService>().To(_googleGamesService);
            // Both interfaces resolve to this same service instance and are bound before the
            // dispatches below, so the achievement and quest setup they trigger finds them.
            injectionBinder.Bind<IQuestsService>().To(_googleGamesService);

            // Dispatched after their command bindings above, so each event runs its setup command.
            dispatcher.Dispatch("Setup_Achievements");
            dispatcher.Dispatch("Setup_Quests");
        } // function.
    } // class.
}
