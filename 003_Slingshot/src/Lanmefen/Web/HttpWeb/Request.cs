/*
 * Sends a BaseWebRequest through HttpWebRequest. Perform builds a fresh HttpWebRequest from the
 * current settings, writes the body and wraps the HttpWebResponse in a Response, retrying on any
 * exception. When retries run out, the error is returned inside a Response instead of being
 * thrown. All Request instances share one static CookieContainer, so cookies set by one response
 * go out with later requests.
 */
using System.Net;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace Lanmefen.Web.HttpWeb
{

	public class Request: BaseWebRequest
	{
        protected HttpWebRequest    m_httpWebRequest;

		public Request( string strMethod, string strUri ) : base(strMethod, strUri)
        {
			// By default we use a timeout of 15 seconds
			Timeout	= 15.0f;
		}
		
        private static CookieContainer m_cookieContainer = new CookieContainer();
        //-------------------------------------------------------------------------
		public override IWebResponse Perform()
        {
			// Negative limits become 0; with MaximumAutomaticRetries of 2 there are up to three
			// attempts.
			int iRetries =
				Mathf.Max( 0, MaximumAutomaticRetries );

            while (true)
            {
                try
                {
                    CreateRequest();
                    Response oRet = SendRequest();

                    m_httpWebRequest.Abort();
                    return oRet;
                }
                catch (WebException ex)
                {
                    if (iRetries > 0)
                    {
                        iRetries--;
                        continue;
                    }
                    else
                    {
                        m_httpWebRequest.Abort();
                        // For HTTP error statuses the WebException carries the server's response,
                        // so its status and body are kept. With no response the cast yields null,
                        // and Response reports -1.
                        return new Response( this, new RequestException(ex), (HttpWebResponse)ex.Response );
                    }
                }
                catch (System.Exception ex)
                {
                    if (iRetries > 0)
                    {
                        iRetries--;
                        continue;
                    }
                    else
                    {
                        // If CreateRequest itself threw on the first attempt, m_httpWebRequest may
                        // be null, so it is only aborted when present.
                        if (m_httpWebRequest != null)
                            m_httpWebRequest.Abort();
                        return new Response( this, new RequestException(ex), null );
                    }
                }
            }
		}


		#region HttpWeb-specific implementation
		protected virtual void CreateRequest()
        {
			m_httpWebRequest						= (HttpWebRequest)WebRequest.Create( CompleteUri );
			m_httpWebRequest.Method					= Method;

			if ( Accept != null )
				m_httpWebRequest.Accept				= Accept;
			
			m_httpWebRequest.ContentType			= ContentType;
			m_httpWebRequest.AllowAutoRedirect		= AllowAutoRedirect;
			m_httpWebRequest.ContentLength			= BodyBytes != null ? BodyBytes.Length : 0;
			// HttpWebRequest rejects a limit of zero or less, so such values become 1.
			m_httpWebRequest.MaximumAutomaticRedirections
													= ( MaximumAutomaticRedirections > 0 ) ? MaximumAutomaticRedirections : 1;
            // Timeout is in seconds: the default of 15 gives 15000 ms for the response and 45000
            // ms for stream reads and writes.
            m_httpWebRequest.Timeout                = (int)(Timeout * 1000f);
			m_httpWebRequest.ReadWriteTimeout		= (int)(Timeout * 3f * 1000f);
			// Each repeated header value is sent with its own Add call. An exception from a
			// restricted header lands in Perform's catch like any other failure.
			foreach (KeyValuePair<string,List<string>> kvp in m_headers)
				foreach ( string strValue in kvp.Value )
					m_httpWebRequest.Headers.Add(kvp.Key, strValue);

            m_httpWebRequest.CookieContainer        = m_cookieContainer;

		}
		private Response SendRequest()
        {
            if (BodyBytes != null && BodyBytes.Length > 0)
            {
                Stream stream = m_httpWebRequest.GetRequestStream();
                stream.Write(this.BodyBytes, 0, BodyBytes.Length);
                stream.Close();
            }

		    Response r;
		    // The HttpWebResponse can be disposed here because the Response constructor has
		    // already copied the body into memory.
		    using (HttpWebResponse m_realWebResponse = (HttpWebResponse)m_httpWebRequest.GetResponse())
		    {
			    r = new Response( this, m_realWebResponse );
		    }

		    return r;
		}

        #endregion
	}

}
