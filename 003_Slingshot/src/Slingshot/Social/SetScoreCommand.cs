/*
 * Posts the event's data as the player's score to "/me/scores" through the Graph command and
 * dispatches a completion event when the response arrives.
 */
using Lanmefen.Web;
using Slingshot.Core;

namespace Slingshot.Social
{
    public class SetScoreCommand : OpenGraphCommand
    {
        public SetScoreCommand() : base()
        {
            
        }

        public override void Populate()
        {
            base.Populate();

            path = "/me/scores";
            // The event data is converted to a string, so any type that Convert.ToString accepts
            // can serve as the score.
            parameters["score"] = System.Convert.ToString(evt.data);
            requestMethod = RequestMethods.Post;
        }

        public override void handleResponse(System.Collections.Generic.Dictionary<string, object> data)
        {
            base.handleResponse(data);
            // The completion event has no data, so listeners learn only that the post finished.
            dispatcher.Dispatch("FacebookEvents_FacebookSetScoreComplete", new DataEvent("FacebookEvents_FacebookSetScoreComplete", false, null));
        }
    }



}
