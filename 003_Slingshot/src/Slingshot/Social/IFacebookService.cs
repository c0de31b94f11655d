using Lanmefen.Web;
using System;
using System.Collections.Generic;

namespace Slingshot.Social
{
    public interface IFacebookService : Game.ILoginEndpoint
    {
        /// Inits the service.
        void init(string appId, String[] permissions);
        /// <summary>
        /// Write-only, so the current setting cannot be read back.
        /// </summary>
        bool logEnabled { set; }

        /// Gets the app identifier.
        string appId { get; }

        /// Dialog with the specific method. 
        void dialog(String method, object parameters = null);

        /// Requests with a specific graphPath.
        void requestWithGraphPath(String graphPath, Action<Dictionary<string, object>> callback = null, Action errorCallback = null, object parameters = null, RequestMethods requestMethod = RequestMethods.Get);
    }
}
