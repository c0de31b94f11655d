using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.ClientLib.Dependencies.Adapters
{
    /// <summary>
    /// Forwards calls to Web.WebRequestManager. The casts require requests created by
    /// CreateRequest; any other IWebRequest implementation throws InvalidCastException.
    /// </summary>
    public class WebClientAdapter : ISBWebClient
    {
        public IWebRequest CreateRequest( string strMethod, string strUri )
        {
            return Web.WebRequestManager.CreateRequest(strMethod, strUri);
        }

        public IWebResponse PerformRequest( IWebRequest request )
        {
            return Web.WebRequestManager.PerformRequest((Web.IWebRequest)request);
        }
        
        public void PerformRequestAsync( IWebRequest request, System.Action<IWebResponse> responseHandler )
        {
            // Each response is cast back to the interface type before it reaches the handler.
            Web.WebRequestManager.PerformRequestAsync( (Web.IWebRequest)request, sbResponse =>
            {
                responseHandler((IWebResponse)sbResponse);
            } );
        }
    }
}
