/*
 * Base for responses tied to the request that produced them. Status, content metadata, body and
 * any RequestException are exposed through setters only subclasses can use, and header lookup is
 * left to subclasses.
 */
using System;
using System.Collections.Generic;


using Lanmefen.Web;
using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.Web.HttpWeb
{
	abstract class BaseWebResponse: IWebResponse
	{
		public IWebRequest OriginatingRequest
        {
			get;
            protected set;
		}
        
        public string Body
        {
			get;
            protected set;
		}

		public byte[] BodyBytes
        {
			get;
            protected set;
		}

		public int StatusCodeValue
        {
			get;
            protected set;
		}

		public StatusCodes StatusCode
        {
			get
            {
				// Casts the raw number to the StatusCodes enum; numbers with no named member still
				// cast.
				return (StatusCodes)(StatusCodeValue);
			}
		}

		public string StatusString
        {
			get;
            protected set;
		}

		public long ContentLength
        {
			get;
            protected set;
		}

		public string ContentType
        {
			get;
            protected set;
		}

		public string ContentEncoding
        {
			get;
            protected set;
		}

		public bool IsContentBinary
        {
			get;
            protected set;
		}
		public RequestException Exception
        {
			get;
            protected set;
		}
        
		public bool Succeeded
        {
			get
            {
				return ( StatusCodeValue >= 200  &&  StatusCodeValue < 300 );
			}
		}
		/// <summary>
		/// Only 400 to 599 count as failed, so 3xx codes and the -1 used when there is no response
		/// are neither Succeeded nor Failed.
		/// </summary>
		public bool Failed
        {
			get
            {
				return ( StatusCodeValue >= 400  &&  StatusCodeValue < 600 ); 
			}
		}
		public abstract string GetHeader(string strHeaderName);
		public abstract List<string> GetHeaders(string strHeaderName);
		public abstract bool HasHeader(string strHeaderName);

		protected BaseWebResponse( IWebRequest originatingRequest )
        {
			OriginatingRequest		= originatingRequest;
		}
	}

}
