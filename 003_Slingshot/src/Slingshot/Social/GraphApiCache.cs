using System.Collections.Generic;

namespace Slingshot.Social
{
	/// <summary>
	/// Graph API results kept by request name for the session, so repeated requests are answered
	/// without asking Facebook again.
	/// </summary>
	public class GraphApiCache
	{
		private Dictionary<string, Dictionary<string, object>> _entries = new Dictionary<string, Dictionary<string, object>>();

		/// <summary>
		/// Null when nothing is cached under name.
		/// </summary>
		public Dictionary<string, object> get(string name)
		{
			Dictionary<string, object> data;
			_entries.TryGetValue(name, out data);
			return data;
		}

		public void put(string name, Dictionary<string, object> data)
		{
			_entries[name] = data;
		}
	}
}
