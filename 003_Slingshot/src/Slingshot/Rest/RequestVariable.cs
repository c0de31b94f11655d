namespace Slingshot.Rest
{
	using Slingshot.Core;
	
	/// <summary>
	/// This class is a simple structure to go with RequestVariableDataSource. This structure defines information for variables
	/// that must be placed in a request somewhere. It can be a header, query string, or used to replace a portion of a URL.
	/// </summary>
	public class RequestVariable : IRequestVariable
	{
		private string _name; // The name of the variable in by it's most common meaning, not how it will be sent to a server
		private string _mappedName; // The name that will be sent to the server for this variable
		private bool _optional; // If this variable is optional
		private string _source; // Should the value for this variable be sourced from someplace other than the default source for this request?
		private bool _mapToUrl; // Should the variable be represented in the url? If it is, mapToName will be used to format the url.
		private bool _httpHeader; // If this is false, the variable may go in a query string or url.

		/// <summary>
		/// Only paramName and mappedName are required. By default a variable is required, uses the
		/// request's default source, and goes neither in the URL nor in a header.
		/// </summary>
		public RequestVariable (string paramName, string mappedName, bool optional = false, string source = null, bool mapToUrl = false, bool httpHeader = false)
		{
			this._name = paramName;
			this._mappedName = mappedName;
			this._optional = optional;
			this._source = source;
			this._mapToUrl = mapToUrl;
			this._httpHeader = httpHeader;
		}
		
		public string name {
			get
			{
				return this._name;
			}
		}
		
		public string mappedName {
			get
			{
				return this._mappedName;
			}
		} 
		
		public bool optional {
			get
			{
				return this._optional;
			}
		}
		
		public string source {
			get
			{
				return this._source;
			}
		}
		
		public bool mapToUrl {
			get
			{
				return this._mapToUrl;
			}
		} 
		
		public bool httpHeader {
			get
			{
				return this._httpHeader;
			}
		}
		
		/// <summary>
		/// True only for a variable that is required and uses neither a header nor URL mapping. For
		/// example, new RequestVariable("a", "b") gives true; passing optional true, mapToUrl true
		/// or httpHeader true gives false.
		/// </summary>
		public bool isRequiredWithNoHeaderOrMapping {
			get
			{
				return !this._optional && !this._httpHeader && !this._mapToUrl;
			}
		}
	}
}
