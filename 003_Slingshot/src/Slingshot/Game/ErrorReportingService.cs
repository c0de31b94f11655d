/*
 * Batches client log entries and sends them as one JSON string through the context dispatcher, as
 * a "ReportError" event. The event's properties carry the batch under "logs", the key that
 * ReportErrorCommand later moves to "Payload_Json".
 */
using System.Collections.Generic;

using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using Slingshot.Core;

using Newtonsoft.Json;
using calvetra.cascade.proto;


namespace Slingshot.Game
{
    public class ErrorReportingService
    {
        public enum ErrorSeverity
        {
            INFO,
            WARNING,
            SEVERE
        }
        
        private ClientLogs _logs = new ClientLogs();
		public ErrorReportingService()
        {
        }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

        /// <summary>
        /// With forceFlush left true, each report is sent at once; passing false only queues it for
        /// the next flush.
        /// </summary>
        public void reportError(ErrorSeverity severity, string error, bool forceFlush = true)
        {
            ClientLog log = new ClientLog(severity.ToString(), error);
            _logs.addLog(log);

            if (forceFlush)
            {
                flushErrors();
            }
        }

        /// <summary>
        /// The batch is serialized before Clear, so clearing does not alter the payload. An empty
        /// batch is still sent.
        /// </summary>
        public void flushErrors()
        {            
            string json = JsonConvert.SerializeObject(_logs);

            Dictionary<string, object> properties = new Dictionary<string, object>();
            properties["logs"] = json;

			dispatcher.Dispatch("ReportError", new RestServiceCommandEvent("ReportError", properties, null, null, null));

            _logs.logs.Clear();
        }
    }
}
