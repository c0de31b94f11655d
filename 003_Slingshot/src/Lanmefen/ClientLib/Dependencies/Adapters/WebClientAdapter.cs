/*
 * Implements ISBWebClient by passing each call unchanged to the static Web.WebRequestManager and
 * returning its result. The adapter holds no state, so any number of instances behave the same.
 */
using Lanmefen.ClientLib.Dependencies.Interfaces;
using Lanmefen.Web;

namespace Lanmefen.ClientLib.Dependencies.Adapters
{
    /// <summary>
    /// Forwards calls to Web.WebRequestManager.
    /// </summary>
    public class WebClientAdapter : ISBWebClient
    {
        public IWebRequest CreateRequest( string strMethod, string strUri )
        {
            return Web.WebRequestManager.CreateRequest(strMethod, strUri);
        }

        public IWebResponse PerformRequest( IWebRequest request )
        {
            return Web.WebRequestManager.PerformRequest(request);
        }
        
        public void PerformRequestAsync( IWebRequest request, System.Action<IWebResponse> responseHandler )
        {
            Web.WebRequestManager.PerformRequestAsync( request, responseHandler );
        }
    }
}
