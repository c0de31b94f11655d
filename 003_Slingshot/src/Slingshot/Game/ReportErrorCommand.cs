/*
 * Adapts the ReportError request before it is sent, renaming the "logs" entry set by
 * ErrorReportingService.flushErrors to "Payload_Json".
 */
using System.Collections.Generic;

using UnityEngine;

using Slingshot.Core;

using ICSharpCode.SharpZipLib.Zip;

namespace Slingshot.Game
{
    public class ReportErrorCommand : RestServiceCommand
    {
        public ReportErrorCommand() : base()
        {
        }
		
		protected override void populate()
		{
			base.populate();
            
            // An existing "Payload_Json" is left as it is. Otherwise, a "logs" value that is not a
            // string becomes null through the as cast.
            if (!_requestData.ContainsKey("Payload_Json"))
            {
                string logs = _requestData["logs"] as string;
                _requestData["Payload_Json"] = logs;

                _requestData.Remove("logs");
            }
		}
    }
}
