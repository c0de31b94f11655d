/*
 * Turns an HttpWebResponse into a self-contained result. Status and content fields are copied,
 * headers go into a dictionary, and the body is buffered in memory so the network response can be
 * closed. Text-like content types become Body, and other types with a known length become
 * BodyBytes. The error constructor fills the same fields, or status -1, alongside the exception.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Net;

namespace Lanmefen.Web.HttpWeb
{

	class Response : BaseWebResponse
	{
		#region BodyStream

		/// <summary>
		/// In-memory copy of the response body, kept after the HttpWebResponse is disposed.
		/// </summary>
		private Stream _responseStream;

		#endregion

        /// <summary>
        /// Keys keep the server's spelling, so lookups here are case-sensitive, unlike request
        /// headers.
        /// </summary>
        private Dictionary<string,List<string>> _headers = new Dictionary<string,List<string>>();
		#region Constructors
		public Response( Request request, HttpWebResponse response ) : base( request )
        {
			StatusCodeValue		= (int)response.StatusCode;
			StatusString		= response.StatusDescription;
			ContentLength		= response.ContentLength;
			ContentType			= response.ContentType;
			ContentEncoding		= response.ContentEncoding;
			Exception			= null;
            ReadResponseBody( response );
		}
		public Response( Request request, RequestException exception, HttpWebResponse response ) : base (request)
        {
			if ( response != null )
            {
				StatusCodeValue		= (int)response.StatusCode;
				StatusString		= response.StatusDescription;
				ContentLength		= response.ContentLength;
				ContentType			= response.ContentType;
				ContentEncoding		= response.ContentEncoding;
                ReadResponseBody(response);
			}
			else
            {
				// A failure with no response at all, such as one before sending, is reported as
				// status -1 with no headers or body.
				StatusCodeValue		= -1;
				StatusString		= "Internal Exception";
				ContentLength		= 0;
				ContentType			= null;
				ContentEncoding		= null;
			}
			Exception		= exception;
		}
		#endregion

		#region ReadResponseBody
		private void ReadResponseBody( HttpWebResponse m_realResponse )
		{
			// With no content type nothing is read, so headers, Body, BodyBytes and the buffered
			// stream all stay empty or null.
			if ( ContentType == null )
				return;

			for ( int i=0; i<m_realResponse.Headers.Count; ++i )
				_headers.Add( string.Copy(m_realResponse.Headers.GetKey( i )), new List<string>(m_realResponse.Headers.GetValues( i )) );

            
            _responseStream = CopyStreamAndClose( m_realResponse.GetResponseStream() );
            // Matches types such as "text/html", "application/json" or "application/xml".
            if (ContentType.StartsWith("text") || ContentType.Contains("xml") || ContentType.Contains("json"))
            {
                // An empty charset falls back to UTF-8 and an unknown one makes GetEncoding throw;
                // the reader may still switch to a byte-order mark it detects.
                Encoding encodingFromCharset = string.IsNullOrEmpty( m_realResponse.CharacterSet ) ? Encoding.UTF8 : Encoding.GetEncoding( m_realResponse.CharacterSet );

                using (StreamReader sr = new StreamReader(this.getResponseStream(), encodingFromCharset, true))
                {
                    Body = sr.ReadToEnd();
                    IsContentBinary = false;
                }
            }
            else
            {
                // Protobuf payloads and bodies of unknown or zero length are not read into
                // BodyBytes, though IsContentBinary is still set; their data stays only in the
                // buffered stream.
                if ( ContentLength > 0 && !ContentType.StartsWith( "application/x-protobuf" ))
                {
                    Stream readStream = getResponseStream();
                    using (BinaryReader reader = new BinaryReader(readStream))
				    {
					    BodyBytes = reader.ReadBytes( (int)ContentLength );
				    }
                }
				IsContentBinary	= true;
			}
		}
		#endregion				  

		#region Headers
		public override string GetHeader(string strHeaderName)
        {
			if ( _headers == null )
				return null;

			// Returns only the first value, or null when the header is absent.
			return _headers.ContainsKey(strHeaderName) ? _headers[strHeaderName][0] : null;
		}

		public override List<string> GetHeaders(string strHeaderName)
        {
			if ( _headers== null )
				return null;
			return _headers.ContainsKey(strHeaderName) ? _headers[strHeaderName] : null;
		}
		public override bool HasHeader(string strHeaderName)
        {
			if ( _headers == null )
				return false;
			return _headers.ContainsKey(strHeaderName);
		}
		#endregion
	    
        #region Streams
        /// <summary>
        /// rewind and return the buffered response stream
        /// </summary>
        public Stream getResponseStream()
        {
            if ( _responseStream == null )
                return null;

            // Rewinding lets every caller read the body from the start.
            _responseStream.Seek( 0, SeekOrigin.Begin );
            return _responseStream;
        }

        /// <summary>
        /// copy the stream into memory, and close original stream.
        /// </summary>
        private Stream CopyStreamAndClose( Stream input )
        {
            // Copies in 32 KB chunks until Read returns 0, then closes the network stream.
            byte[] buffer = new byte[32768];
            MemoryStream output = new MemoryStream();

            int n;
            while ( (n = input.Read(buffer, 0, buffer.Length )) > 0)
            {
                output.Write(buffer, 0, n);
            }

            input.Close();
            return output;
        }
        #endregion

    }

}
