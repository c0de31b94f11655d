/*
 * Declares the InitRestService event, which passes false and null data to DataEvent.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class InitRestServiceEvent : DataEvent
    {
        public const string INIT_REST_SERVICE = "InitRestService";

        public InitRestServiceEvent() : base(INIT_REST_SERVICE, false, null)
        {
        }
    }
}
