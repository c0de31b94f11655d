/*
 * Exception type for web request errors. The wrapping constructors keep the inner exception's
 * message, and one variant also records the IWebResponse that came with it.
 */
using System;
using System.Net;

namespace Lanmefen.Web
{

	public class RequestException: Exception
	{
        public RequestException()
        {

        }

        public RequestException(string strMessage)
            : base(strMessage)
        {

        }

        public RequestException(Exception ex)
            : base(ex.Message, ex)
        {


        }
        public RequestException( WebException ex, IWebResponse response)
            : this(ex)
        {
            Response = response;
		}
        public IWebResponse Response
        {
            get;
            set;
        }
	}

}
