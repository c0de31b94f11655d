using System;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Social
{
	/// <summary>
	/// One profile picture loader per Facebook id, each on its own game object, so a picture shown
	/// several times is downloaded once. Dispose releases the pictures and their game objects.
	/// Players without Facebook get one of the anonymous pictures, always the same for the same id.
	/// </summary>
	public class ProfilePicLoaderCache : IDisposable
	{
		private const string ANON_ASSET_PREFIX = "anonPic";
		private const int ANON_ASSET_COUNT = 4;

		private Dictionary<string, FacebookProfilePicLoader> _loaders = new Dictionary<string, FacebookProfilePicLoader>();

		public IProfilePicLoader getLoaderForFacebookId(string facebookId)
		{
			FacebookProfilePicLoader loader;
			if (!_loaders.TryGetValue(facebookId, out loader))
			{
				loader = new GameObject("profilePicLoader_" + facebookId).AddComponent<FacebookProfilePicLoader>();
				loader.SetupFacebookProfilePicLoader(facebookId);
				_loaders[facebookId] = loader;
			}
			return loader;
		}

		public string getAnonAssetName(string playerId)
		{
			int sum = 0;
			foreach (char c in playerId ?? string.Empty)
			{
				sum += c;
			}
			return ANON_ASSET_PREFIX + (sum % ANON_ASSET_COUNT);
		}

		public void Dispose()
		{
			foreach (FacebookProfilePicLoader loader in _loaders.Values)
			{
				loader.Dispose();
				UnityEngine.Object.Destroy(loader.gameObject);
			}
			_loaders.Clear();
		}
	}
}
