/*
 * Holds everything a request needs before it is sent: method, URI parts, timeouts, redirect and
 * retry limits, headers, query parameters and a body. Headers are stored under lowercase names and
 * parameters under their exact names. Each name maps to a list, so a name can repeat. CompleteUri
 * turns the parameters into a query string. Body and BodyBytes stay in step through a dirty flag,
 * and subclasses do the sending in Perform.
 */
using System.Collections.Generic;
using System.Text;
using System;

using Lanmefen.ClientLib.Dependencies.Interfaces;
using UnityEngine;

namespace Lanmefen.Web
{


	public abstract class BaseWebRequest: IWebRequest
	{
		#region Headers
		/// <summary>
		/// Header names are lowercased on every access, so "Accept" and "accept" share one entry.
		/// </summary>
		protected Dictionary<string,List<string>> m_headers			 = new Dictionary<string,List<string>>();
        /// <summary>
        /// Parameter names are case-sensitive, unlike header names.
        /// </summary>
        protected Dictionary<string, List<object>> m_parameters      = new Dictionary<string, List<object>>();
		#endregion

        private string              m_strBody;
		#region Properties
		public string Method
        {
			get;
			set;
		}
		public string Resource
        {
			get;
			set;
		}
		public string Host
        {
			get;
			set;
		}
		public string Accept
        {
			get;
			set;
		}
		public string ContentType
        {
			get;
			set;
		}
		public int Port
        {
			get;
			set;
		}
		public bool AllowAutoRedirect
        {
			get;
			set;
		}
		public int MaximumAutomaticRedirections
        {
			get;
			set;
		}
		public float Timeout
        {
			get;
			set;
		}
		public int MaximumAutomaticRetries
        {
			get;
			set;
		}
		public string OriginalUri
        {
			get;
            protected set;
		}
        /// <summary>
        /// The appended text becomes part of the base that CompleteUri places the query string
        /// after.
        /// </summary>
        public void appendOriginalUri(string path)
        {
            OriginalUri += path;
        }
		public virtual string CompleteUri
        {
			get
            {
                if (m_parameters.Count > 0)
                {
                    StringBuilder sb = new StringBuilder(OriginalUri + "?");
                    bool bFirst = true;

                    foreach (KeyValuePair<string, List<object>> kvp in m_parameters)
                    {
                        foreach (object obj in kvp.Value)
                        {
                            // bFirst puts the separator only between pairs, across all names and
                            // their repeated values.
                            if (!bFirst)
                                sb.Append("&");
                            sb.Append(Uri.EscapeDataString(kvp.Key));
                            sb.Append("=");
                            sb.Append(Uri.EscapeDataString(obj.ToString()));
                            bFirst = false;
                        }
                    }

                    m_strCompleteUri = sb.ToString();
                    return m_strCompleteUri;
                }

                return OriginalUri;
			}

		}
		private string m_strCompleteUri;
		/// <summary>
		/// Body is a UTF-8 view of BodyBytes. Setting Body stores both forms, while setting
		/// BodyBytes marks the text stale so the next Body read decodes it once. The flag starts
		/// true, so BodyBytes must be non-null before Body is first read.
		/// </summary>
		public string Body	
        {
			get
            {
				if (m_bBodyDirty)
                {
					m_strBody		= Encoding.UTF8.GetString( BodyBytes );
					m_bBodyDirty	= false;
					return m_strBody;
				}
                else
					return m_strBody;
			}
			set
            {
				BodyBytes		= Encoding.UTF8.GetBytes( value );
				m_strBody		= value;
				m_bBodyDirty	= false;
			}
		}
		private byte[] m_aBodyBytes;
		public byte[] BodyBytes
        {
			get
            {
				return m_aBodyBytes;
			}
			set
            {
				m_aBodyBytes	= value;
				m_bBodyDirty	= true;
			}
		}
		#endregion

		#region Headers
		/// <summary>
		/// Returns null when the header is absent and an empty string when its list is empty; it
		/// throws when the header holds more than one value.
		/// </summary>
		public string GetHeader(string strHeaderName)
        {
			List<string> headerValues = null;
			if (m_headers.TryGetValue(strHeaderName.ToLower(), out headerValues))
            {
				if (headerValues.Count == 0)
                    return string.Empty;
				if (headerValues.Count > 1)
                    throw new RequestException("Using GetHeader on a web request, but the header " + strHeaderName + " has multiple values. Use GetHeaders instead");
				return headerValues[0];
			}
			return null;
		}
		/// <summary>
		/// Returns the stored list itself, so changes to it alter the request's headers; returns
		/// null when the header is absent.
		/// </summary>
		public List<string> GetHeaders(string strHeaderName)
        {
			List<string> headerValues = null;
			m_headers.TryGetValue(strHeaderName.ToLower(), out headerValues);
			return headerValues;
		}
		public void SetHeader(string strHeaderName, string strHeaderValue)
        {
			List<string> headerValues = null;
			// Clearing the existing list before AddHeader leaves exactly one value under the name.
			if (m_headers.TryGetValue(strHeaderName.ToLower(), out headerValues))
            {
                headerValues.Clear();
            }
			AddHeader(strHeaderName, strHeaderValue);
		}
		public void AddHeader(string strHeaderName, string strHeaderValue)
        {
			string strLowercaseHeaderName = strHeaderName.ToLower();
			if (!m_headers.ContainsKey(strLowercaseHeaderName))
                m_headers[strLowercaseHeaderName] = new List<string>();
			m_headers[strLowercaseHeaderName].Add(strHeaderValue);
			// Subclasses receive the lowercase name and the single value just added, which
			// includes each value added through SetHeader.
			HeaderAdded(strLowercaseHeaderName, strHeaderValue);
		}
		public bool HasHeader(string strHeaderName)
        {
			return m_headers.ContainsKey(strHeaderName.ToLower());
		}
		public void RemoveHeader(string strHeaderName)
        {
			string strLowercaseHeaderName = strHeaderName.ToLower();
			if (m_headers.ContainsKey(strLowercaseHeaderName))
            {
				m_headers.Remove(strLowercaseHeaderName);
				// The hook fires only when something was removed.
				HeaderRemoved(strLowercaseHeaderName);
			}
		}
		public Dictionary<string,List<string>> GetAllHeaders()
        {
			// The copy is shallow: the value lists are the same objects the request holds.
			return new Dictionary<string,List<string>>(m_headers);
		}
		protected virtual void HeaderAdded(string strHeaderName, string strHeaderValue)
        {
			// Nothing needs to happen here
		}
		protected virtual void HeaderRemoved(string strHeaderName)
        {
			// Nothing needs to happen here
		}
		#endregion

        #region Parameters
        public object GetParameter(string strParamName)
        {
            List<object> paramValues = null;

            // Same rules as GetHeader: null if absent, an empty string if the list is empty, and
            // an exception for several values.
            if (m_parameters.TryGetValue(strParamName, out paramValues))
            {
                if (paramValues.Count == 0)
                    return string.Empty;
                if (paramValues.Count > 1)
                    throw new RequestException("Using GetParameter on a web request, but the header " + strParamName + " has multiple values. Use GetParameters instead");
                return paramValues[0];
            }
            return null;
        }
        public List<object> GetParameters(string strParamName)
        {
            List<object> paramValues = null;
            m_parameters.TryGetValue(strParamName, out paramValues);
            return paramValues;
        }
        public void SetParameter(string strParamName, object param)
        {
            List<object> paramValues = null;
            // Like SetHeader, this replaces all earlier values with the single new one.
            if (m_parameters.TryGetValue(strParamName, out paramValues))
                paramValues.Clear();
            AddParameter(strParamName, param);
        }
        public void AddParameter(string strParamName, object param)
        {
            if (!m_parameters.ContainsKey(strParamName))
                m_parameters[strParamName] = new List<object>();
            m_parameters[strParamName].Add(param);
        }
        public bool HasParameter(string strParamName)
        {
            return m_parameters.ContainsKey(strParamName);
        }
        public void RemoveParameter(string strParamName)
        {
            if (m_parameters.ContainsKey(strParamName))
            {
                m_parameters.Remove(strParamName);
            }
        }
        public Dictionary<string, List<object>> GetAllParameters()
        {
            return new Dictionary<string, List<object>>(m_parameters);
        }
        #endregion

        // use this to track body bytes changes
		private bool m_bBodyDirty	= true;
		// Constructor
		protected BaseWebRequest(string strMethod, string strUri)
        {
			// Uri parsing throws on malformed or relative strings before any check below runs.
			Uri u = new Uri( strUri );

			if ( u.Scheme.ToLower()!="http" && u.Scheme.ToLower()!="https" )
				throw new RequestException("HttpWeb.Request only supports HTTP and HTTPS schemes");
			// Query strings are built only from m_parameters, so a URI that already carries one is
			// rejected.
			if ( !string.IsNullOrEmpty(u.Query) )
				throw new RequestException( "Please embed your parameters through the Parameters interface methods, rather than directly in the Uri" );
			
			OriginalUri				= strUri;
			// Port comes from the parsed URI, so it is the scheme default of 80 or 443 when none
			// is written.
			Method					= strMethod.ToUpper();
			Host					= u.Host;
			Resource				= u.LocalPath;
			Port					= u.Port;
		}

        public abstract IWebResponse Perform();
	}

}
