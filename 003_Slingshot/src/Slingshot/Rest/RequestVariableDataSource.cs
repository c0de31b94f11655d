namespace Slingshot.Rest
{
	using System.Collections.Generic;
	
	using Slingshot.Core;
	
	// This class allows us to define a data source for a RequestVariable that must be fulfilled when a web
	// request is made.
	public class RequestVariableDataSource<TKey, TValue> : Dictionary<TKey, TValue>, IRequestVariableDataSource
	{
		public RequestVariableDataSource ()
		{
		}

		/// <summary>
		/// Every instance reports "generic", whatever its type arguments.
		/// </summary>
		public string name
		{ 
			get
			{ 
				return "generic"; 
			}
		}
	}
}
