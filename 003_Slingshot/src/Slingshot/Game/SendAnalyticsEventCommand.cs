/*
 * Submits an analytics event described by a dictionary in the event data, with the id under "name"
 * and a payload under "data". A payload whose type is exactly List<AnalyticsData> goes to
 * submitEventWithMinimalParams; anything else is treated as a list of parameter names for
 * submitEventWithAutoParameters.
 */
using System.Collections.Generic;
using Slingshot.Core;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class SendAnalyticsEventCommand : EventCommand
    {
        AnalyticsEvent _event;

        [Inject]
        public AnalyticsService _analyticsService { get; set; }

        public SendAnalyticsEventCommand()
        {}

        public override void Execute()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;

            // Indexing throws KeyNotFoundException when "name" or "data" is absent, and an
            // evt.data that is not this dictionary type leaves data null here.
            string analyticName = data["name"] as string;
            object analyticData = data["data"];

            // event data is either a list of analytics data, or a list of parameter names or nothing
            if(analyticData != null && analyticData.GetType() == typeof(List<AnalyticsData>)) {
               _analyticsService.submitEventWithMinimalParams(analyticName, analyticData as List<AnalyticsData>);
            } else {
               // A null payload or any type other than List<string> arrives as null, so only
               // platform, region and device id are added.
               _analyticsService.submitEventWithAutoParameters(analyticName, analyticData as List<string>);
            }
            
        }
        
    }
}
