/*
 * Holds a social profile's name fields and announces them through a success signal once they are
 * available. fetchData builds a Graph path from the id given to the constructor, loads that path
 * through Resources and hands the text to onLoaderComplete. onLoaderComplete parses it as a flat
 * string-to-string JSON object, fills the name fields, marks the fetcher loaded and dispatches the
 * signal. Once loaded, later fetchData calls skip the load and dispatch again straight away.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;
using Lanmefen.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Slingshot.Social
{
	public class FacebookDataFetcher : IDisposable, ISocialDataFetcher
	{
		private bool _isDisposed;
		private string _firstName;
		private string _middleName;
		private string _lastName;
		private string _fullName;
		private string _id;
		private Signal<ISocialDataFetcher> _onSuccessSignal = new Signal<ISocialDataFetcher>();
		private bool _loaded = false;

		public FacebookDataFetcher(string id)
		{
			_id = id;
		}

		private string generateGraphUrl()
		{
			// The id is appended directly to the Graph base path, with no escaping.
			return "http://graph.facebook.com/" + _id;
		}

		public bool isDisposed
		{
			get { return _isDisposed; }
		}

		public void Dispose()
		{
			// Disposing only sets the flag that isDisposed reports; the cached names and the
			// signal are kept.
			if (_isDisposed) 
				return;

			_isDisposed = true;
		}

		public string firstName
		{
			get { return _firstName; }
		}

		public string middleName
		{
			get { return _middleName; }
		}

		public string lastName
		{
			get { return _lastName; }
		}

		public string fullName
		{
			get { return _fullName; }
		}

		public void fetchData()
		{	
			// A second fetch after a successful parse reuses the cached names.
			if (_loaded)
			{
				_onSuccessSignal.Dispatch(this);	
			}
			else
			{
				// The Graph path is used as the Resources asset name, and the asset's text is
				// parsed at once.
				TextAsset textAsset = (TextAsset)Resources.Load(generateGraphUrl());
				onLoaderComplete(textAsset.text);
			}
		}

		private void onLoaderComplete(string data)
		{
			try 
			{	
				// The middle name is optional; any other missing key throws, which is swallowed, so no
				// signal fires and the data stays unloaded.
				Dictionary<string, string> json = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string,string>>(data);
				_firstName = json["first_name"];
				json.TryGetValue("middle_name", out _middleName);
				_lastName = json["last_name"];
				_fullName = json["full_name"];

				// This is set before the dispatch so that a listener calling fetchData again takes
				// the cached branch.
				_loaded = true;

				_onSuccessSignal.Dispatch(this);
			}
			catch (Exception)
			{

			}
		}

		public Signal<ISocialDataFetcher> onSuccessSignal
		{
			get { return _onSuccessSignal; }
		} 
	}
}
