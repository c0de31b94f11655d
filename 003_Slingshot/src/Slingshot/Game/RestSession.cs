/*
 * A dictionary that also serves as a request variable data source whose name is always "session".
 */
using System.Collections.Generic;
using Slingshot.Rest;

namespace Slingshot.Game
{
	public class RestSession <TKey, TValue> : Dictionary<TKey, TValue>, IRequestVariableDataSource
	{
		public RestSession() 
		{
		}

		public string name 
		{
			get { return "session"; }
		}
	}
}
