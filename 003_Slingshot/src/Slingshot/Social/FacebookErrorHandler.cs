/*
 * Handles errors from Graph API calls. It reads the "type" and "message" entries from the error
 * dictionary, logs them together with the Graph path, and when the type is the OAuth exception it
 * dispatches a reauthorize login event for Facebook on the injected context dispatcher. Any
 * exception thrown along the way is caught and logged instead of being passed on.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Game;
using Slingshot.Core;
using Lanmefen.Logging;
using System;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;

namespace Slingshot.Social
{
    public class FacebookErrorHandler
    {
        public FacebookErrorHandler() { }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

        public void onGraphError(string graphPath, Dictionary<string, object> error) 
        {
            try
            {
                string errorType = null;
                string message = null;
                if (error != null)
                {
                    if (error.ContainsKey("type"))
                    {
                        // Convert.ToString turns a non-string value into text, so a numeric type
                        // or message still gets logged.
                        errorType = Convert.ToString(error["type"]);
                    }

                    if (error.ContainsKey ("message"))
                    {
                        message = Convert.ToString(error["message"]);    
                    }

                    // Graph errors are logged only when the build is not a debug build.
                    if (!BuildGlobalProperties.isDebug)
                    {
                        Logger.LogError(LogGroups.SocialPlatforms, "FB Graph API call: {0} errorType: {1} message: {2}", graphPath, errorType, message);
                    }
                }

                // When the error is null or has no "type" key, errorType stays null, so no
                // reauthorize event is sent.
                if (errorType == FacebookErrorCode.OAUTH_EXCEPTION)
                {
                    dispatcher.Dispatch("LoginEvent_REAUTHORIZE", new LoginEvent("LoginEvent_REAUTHORIZE", LoginEndpointType.FACEBOOK, null));
                }
                
                
            }
            catch(Exception ex) 
            {
                // Also catches a failing dispatcher call, for example when the dispatcher was
                // never injected.
                Logger.LogError(LogGroups.SocialPlatforms, "FB Graph API : Could not parse Exception : " + ex.ToString());
            }
        }
    }
}
