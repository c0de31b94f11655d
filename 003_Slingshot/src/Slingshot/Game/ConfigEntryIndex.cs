/*
 * Holds a config entry's name with optional CDN and server URLs. determineUrlPath prefers the
 * server URL, falls back to the CDN URL, and throws ArgumentError when both are null.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class ConfigEntryIndex
	{
		private string _name = null;
		private string _cdnUrl = null;
		private string _serverUrl = null;
		
		public ConfigEntryIndex(string name, string cdnUrl, string serverUrl)
		{
			_name = name;
			_cdnUrl = cdnUrl;
			_serverUrl = serverUrl;
		}
		
		public string name
		{
			get { return _name; }
		}
		
		public string cdnUrl
		{
			get { return _cdnUrl; }
		}
		
		public string serverUrl
		{
			get { return _serverUrl; }
		}

		public string determineUrlPath()
		{
			if (serverUrl == null && cdnUrl == null)
			{
				throw new ArgumentError("No suitable URL defined for config: " + name);
			}
			else
			{
				// If we have a server hosted config, use that
				if (serverUrl != null) 
				{
					return serverUrl;
				} 
				// Otherwise default to using the CDN
				else 
				{
					return cdnUrl;
				}
			}
		}

		/// <summary>
		/// True exactly when determineUrlPath returns the server URL.
		/// </summary>
		public bool isGameServerHosted()
		{
			return (serverUrl != null);
		}
    }
}
