using Lanmefen.Web;

namespace Lanmefen.ClientLib.Dependencies.Interfaces
{
	/// <summary>
	/// Creates and performs web requests.
	/// </summary>
	public interface ISBWebClient
	{
		IWebRequest CreateRequest( string strMethod, string strUri );
		IWebResponse PerformRequest( IWebRequest request );
		/// <summary>
		/// Returns nothing; the response reaches the caller only through responseHandler.
		/// </summary>
		void PerformRequestAsync( IWebRequest request, System.Action<IWebResponse> responseHandler );
	}
}
