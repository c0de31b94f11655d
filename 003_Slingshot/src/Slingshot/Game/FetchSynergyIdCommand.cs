using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    /// <summary>
    /// Sets the synergy identity from the stored pair when there is one; otherwise asks the server
    /// (GetSynergyIdCommand) and sets it from the uid it returns with Nimble's EA device id. Either
    /// way SynergyIdentity.setIdentity dispatches FetchSynergyId_Complete. A null uid (a failed
    /// request) keeps the command waiting for the REST layer's retry.
    /// </summary>
    public class FetchSynergyIdCommand : EventCommand
    {
        [Inject]
        public SynergyIdentity _synergyIdentity { get; set; }

        public override void Execute()
        {
            if (_synergyIdentity.setCachedIdentityIfAvailable())
            {
                return;
            }

            Retain();
            dispatcher.AddListener(GetSynergyIdCommand.SYNERGY_ID_LOADED, onSynergyIdLoaded);
            dispatcher.Dispatch(GetSynergyIdCommand.GET_SYNERGY_ID, new RestServiceCommandEvent(GetSynergyIdCommand.GET_SYNERGY_ID));
        }

        private void onSynergyIdLoaded(IEvent evt)
        {
            string synergyId = evt.data as string;
            if (string.IsNullOrEmpty(synergyId))
            {
                return;
            }

            dispatcher.RemoveListener(GetSynergyIdCommand.SYNERGY_ID_LOADED, onSynergyIdLoaded);
            _synergyIdentity.setIdentity(NimbleBridge_SynergyEnvironment.GetComponent().GetEADeviceId(), synergyId);
            Release();
        }
    }
}
