/*
 * Immutable description of one endpoint variable: its id, the name it maps to (empty by default),
 * whether it goes in an HTTP header, and whether it is optional, which defaults to true.
 */
namespace Slingshot.Rest
{
	using System;
	
	public class RESTEndpointRequestVariable
	{
		private string _id;
		private string _mapsTo;
		private bool _httpHeaderVar; // If this is false, the variable may go in a query string or url.
		private bool _optional = true;

		public RESTEndpointRequestVariable (string id, string mapsTo = "", bool httpHeaderVar = false, bool optional = true)
		{
			this._id = id;
			this._mapsTo = mapsTo;
			this._httpHeaderVar = httpHeaderVar;
			this._optional = optional;
		}

		public String id {
			get {
				return this._id;
			}
		}
		
		public String mapsTo {
			get {
				return this._mapsTo;
			}
		}

		public bool httpHeaderVar {
			get {
				return this._httpHeaderVar;
			}
		}

		public bool optional {
			get {
				return this._optional; 
			}
		}
	}
}
