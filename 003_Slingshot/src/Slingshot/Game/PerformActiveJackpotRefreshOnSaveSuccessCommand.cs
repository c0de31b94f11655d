/*
 * Reacts to a save success by reading the Jackpots message out of the event's nested DataEvent and
 * RequestData, then loading it into JackpotsModel. It acts only while shouldFetchJackpotInfo is
 * set. It skips responses that are not Jackpots or whose jackpot list is null or empty, and
 * otherwise dispatches JackpotsContextEvent_UPDATE_RECEIVED.
 */
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class PerformActiveJackpotRefreshOnSaveSuccessCommand : EventCommand
    {
        public PerformActiveJackpotRefreshOnSaveSuccessCommand()
        {
        }

        [Inject]
        public JackpotsModel _jackpotsModel { get; set; }

        public override void Execute()
        {
            if (_jackpotsModel.shouldFetchJackpotInfo)
            {
                DataEvent dataEvent = evt.data as DataEvent;
                RequestData requestData = dataEvent.data as RequestData;
                calvetra.cascade.jackpot.Jackpots jackpots = requestData.parsedResponse as calvetra.cascade.jackpot.Jackpots;
                if (jackpots != null && jackpots.jackpot != null && jackpots.jackpot.Count > 0)
                {
                    _jackpotsModel.readFromMessage(jackpots);
                    dispatcher.Dispatch("JackpotsContextEvent_UPDATE_RECEIVED");
                }
            }
        }
    }
}
