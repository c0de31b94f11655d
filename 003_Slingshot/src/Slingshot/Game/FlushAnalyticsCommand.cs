/*
 * Sends the pending analytics batch right away through the AnalyticsService given to the
 * constructor; flush still does nothing when usage sharing is off or the batch is empty.
 */
using Slingshot.Core;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class FlushAnalyticsCommand : EventCommand
    {
	    public const string FLUSH_ANALYTICS = "FlushAnalyticsCommand.FlushAnalytics";

		AnalyticsService _analyticsService;

	    public FlushAnalyticsCommand(AnalyticsService analyticsService)
	    {
		    _analyticsService = analyticsService;
	    }

        public override void Execute()
        {
	        _analyticsService.flush();
        }
    }
}
