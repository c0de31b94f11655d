/*
 * Mediates the jackpot ended dialog by listening for its keep-playing and lobby button events.
 * Either button clears the global jackpot popup flag and dispatches the continue-pressed context
 * event or navigation home. The dialog then closes through its outro, after MachineModeView is
 * rebound to the regular slot mediator, or to its debug variant in development builds.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class JackpotEndedMediator : EventMediator
	{
		[Inject]
		public JackpotEndedDialogView _view { get; set; }
		[Inject]
        public strange.extensions.mediation.api.IMediationBinder mediationBinder { get; set; }
		
		public JackpotEndedMediator()
		{
		}
		
		/// <summary>
		/// Uses the same event names the view gives its buttons in enableButtons.
		/// </summary>
		public override void OnRegister()
		{
			base.OnRegister();
			
			_view.addListener(JackpotEndedDialogView.KEEP_PLAYING_BUTTON, onContinueButtonPressed);
            _view.addListener(JackpotEndedDialogView.LOBBY_BUTTON, onLobbyButtonPressed);
		}
		
		public override void OnRemove()
		{}
		
		private void onContinueButtonPressed(IEvent evt)
		{
            JackpotManager.IsAJackpotPopupShowing = false;
			dispatcher.Dispatch(JackpotsContextEvent.JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED, new JackpotsContextEvent(JackpotsContextEvent.JACKPOT_ENDED_DIALOG_CONTINUE_PRESSED));
            onClose();
		}

        private void onLobbyButtonPressed(IEvent evt)
        {
            JackpotManager.IsAJackpotPopupShowing = false;
            dispatcher.Dispatch(ScreenNavigationEvents.GO_HOME, new DataEvent(ScreenNavigationEvents.GO_HOME));
            onClose();
        }

        void onClose()
        {
			remapMachineModeViewToRegularSlotMediator();
            _view.playOutro();
        }

        /// <summary>
        /// Unbinding first drops whatever mediator MachineModeView is currently mapped to, so later
        /// MachineModeView instances are mediated by the basic slot mode mediator for this build
        /// type.
        /// </summary>
        void remapMachineModeViewToRegularSlotMediator()
        {
            mediationBinder.Unbind<MachineModeView>();

            if (!BuildGlobalProperties.isDevelopment)
            {
                mediationBinder.BindView<MachineModeView>().To<BasicSlotModeMediator>();
            }
            else
            {
                mediationBinder.BindView<MachineModeView>().To<DebugBasicSlotModeMediator>();
            }
        }
	}
}
