/*
 * Loads named configuration objects and returns them through callbacks. getConfig looks the name
 * up in the config index, and load tries the in-memory cache, then the local file, then a CDN
 * download. A download is written to a temporary file, moved into place, and then read like any
 * local file. Reading deserializes with MSlotsProtoSerializer, caches the object by name and posts
 * the success callback to the main thread; a file that fails to read is deleted and loaded again.
 * A second path fetches configs through a game-server request and retries it on failure.
 * initialize must run before getConfig, which throws while no index is set.
 */
namespace Slingshot.Game {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Slingshot.Core;
	using Lanmefen.Logging;
	using Lanmefen.Web;
	using Lanmefen.Util;
	using ProtoBuf.Meta;
	using strange.extensions.injector.api;
	using strange.extensions.context.api;
	using strange.extensions.command.api;
	using strange.extensions.dispatcher.api;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using strange.extensions.dispatcher.eventdispatcher.impl;
	using strange.extensions.mediation.api;
		
	public class ProtobufConfigService : ConfigService
	{
		/// <summary>
		/// Base step of the default retry delay: 300 ms times one more than the url's stored count,
		/// capped at 10 s.
		/// </summary>
		private const int TIMER_RETRY_DELAY_MS = 300;

		private string _configCdnBaseUrl = null;
		private ConfigIndex _configIndex = null;
		private string _targetConfigStorage = null;
		/// <summary>
		/// Deserialized objects keyed by config name; getCacheEntry treats a stored null the same
		/// as a missing entry.
		/// </summary>
		private Dictionary<string, object> _cache = null;
		/// <summary>
		/// Failure counts per CDN url, used for the retry delay; getConfig clears the count for the
		/// url it requests.
		/// </summary>
		private Dictionary<string, int> _errorRetries = null;
		private ErrorHandlingService _errorHandlingService = null;
		/// <summary>
		/// Shared by all requests: each getConfig sets it and load clears it at its end, so it only
		/// affects the load that call starts.
		/// </summary>
		private bool _requestToForceLoadFromCDN;
		
		/// <summary>
		/// Lets the download callback recover the state of the request it belongs to.
		/// </summary>
		private Dictionary<IWebRequest, ConfigRequestState> _configRequestStateMap = null;
		/// <summary>
		/// Pending game-server requests keyed by serverUrl; while a key is present, new requests
		/// for it are skipped.
		/// </summary>
		private Dictionary<string, ConfigRequestState> _serverConfigRequestStateMap = null;
		
		public ProtobufConfigService( ErrorHandlingService errorHandlingService )
		{
			_cache = new Dictionary<string, object>();
			_errorRetries = new Dictionary<string, int>();
			_configRequestStateMap = new Dictionary<IWebRequest, ConfigRequestState>();
			_serverConfigRequestStateMap = new Dictionary<string, ConfigRequestState>();
			_errorHandlingService = errorHandlingService;
		}
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		/// <summary>
		/// Dispatches ConfigServiceEvents_INITIALIZED, so the dispatcher must already be injected.
		/// </summary>
		public void initialize (string configCdnBaseUrl, ConfigIndex configIndex, string targetConfigStorage)
		{
			_configCdnBaseUrl = configCdnBaseUrl;
			_configIndex = configIndex;
			_targetConfigStorage = targetConfigStorage;
			this.dispatcher.Dispatch("ConfigServiceEvents_INITIALIZED");
        }

		public bool isInitialized
		{
			get {return (_configIndex != null);}
		}
		
		/// <summary>
		/// Throws ArgumentError on a null name, type or successCallback, or when the name is not in
		/// the index, which is always the case before initialize. With forceLoadFromCDN the cached
		/// object and local file are discarded first, so the result comes from a new download.
		/// </summary>
		public void getConfig(string name, Type type, EventCallback successCallback, EventCallback failureCallback = null, bool forceLoadFromCDN = false)
		{
			if (name == null) throw new ArgumentError("Null name");
			if (type == null) throw new ArgumentError("Null class type");
			if (successCallback == null) throw new ArgumentError("Null successCallback callback");

			var state = new ConfigRequestState();
			state.type = type;
			if (_configIndex != null) state.configEntry = _configIndex.getEntry(name);
			if( state.configEntry == null ) throw new ArgumentError("Config not found in index: " + name);
			state.successCallback = successCallback;
			state.failureCallback = failureCallback;
			
			string configUrl = generateCdnConfigUrl(state.configEntry);
			
			// Quick and dirty way to reset network retry count when asking for fresh
			// configs or loading from server.
			if (_errorRetries.ContainsKey(configUrl))
			{
				_errorRetries.Remove(configUrl);
			}

			_requestToForceLoadFromCDN = forceLoadFromCDN;
			
			loadConfig( state );
		}

		private void loadConfig( ConfigRequestState state )
		{
			load( state );
		}

		private void load( ConfigRequestState state )
		{
			// The cache is purged before the cache check and the file is deleted before the disk
			// check, so a forced request falls through to the CDN.
			if (_requestToForceLoadFromCDN)
			{
				//If we are requesting a refresh from the CDN, then purge the data from the cache.
				if(_cache.ContainsKey(state.configEntry.name))
				{
					_cache.Remove(state.configEntry.name);
				}
			}

			// A cache hit calls successCallback synchronously on the calling thread, unlike the
			// disk and CDN paths, which post it to the main thread.
			if( existsInCache(state.configEntry) )
			{
				loadFromCache( state );
			}
			else
			{
				state.targetFile = determineLocalFilePath(state.configEntry);
				if (existsOnDisk(state.targetFile) && _requestToForceLoadFromCDN)
				{
					File.Delete(state.targetFile);
				}

				if( existsOnDisk(state.targetFile) ) 
				{
					loadFromDisk( state );
				}
				else
				{
					loadFromCdn( state );
				}
			}

			_requestToForceLoadFromCDN = false;
		}
		
		private bool existsInCache( ConfigEntryIndex configEntryIndex )
		{
			return ( getCacheEntry(configEntryIndex.name) != null );
		}
		
		private bool existsOnDisk( string targetFile )
		{
			return File.Exists(targetFile);
		}

		/// <summary>
		/// The storage folder, a slash, then the CDN-relative url: storage S with cdnUrl c.bin
		/// gives S/c.bin.
		/// </summary>
		private string determineLocalFilePath( ConfigEntryIndex configEntryIndex )
		{
			return (_targetConfigStorage + "/" + configEntryIndex.cdnUrl);
		}
		
		private string determineLocalFilePathForServerConfig( ConfigEntryIndex configEntryIndex )
		{
			return (_targetConfigStorage + "/" + configEntryIndex.serverUrl);
		}

		private void loadFromCache( ConfigRequestState state )
		{
			state.returnData = getCacheEntry(state.configEntry.name);
			state.successCallback( new DataEvent(state.type, false, state) );
		}

		private void loadFromDisk( ConfigRequestState state )
		{
			readConfigFromDisk( state );
		}

		private void loadFromCdn( ConfigRequestState state )
		{
			IWebRequest request = WebRequestManager.CreateRequest(RequestMethods.Get,
				generateCdnConfigUrl(state.configEntry));
			_configRequestStateMap.Add(request, state);
			WebRequestManager.PerformRequestAsync(request, configDownloaded);
		}

		/// <summary>
		/// Keeps the caller's failure callback if one was given; otherwise a retrying one replaces
		/// it. On success the body goes to a new temp file through an asynchronous write, and
		/// FileMode.CreateNew refuses a file that already exists.
		/// </summary>
		private void configDownloaded(IWebResponse response)
		{
			ConfigRequestState state = _configRequestStateMap[response.OriginatingRequest];
			state.failureCallback = getFailureCallback( state, generateCdnConfigUrl(state.configEntry) );

			if( response.Succeeded ) 
			{
				state.tempFile = CascadeFilePaths.GetTempFileName();
				FileStream stream = new FileStream(state.tempFile, FileMode.CreateNew, FileAccess.Write);
				stream.BeginWrite( response.BodyBytes, 0, response.BodyBytes.Length, onConfigSavedToFile, new State(stream, state) );
			} 
			else 
			{
				state.failureCallback(null);
			}
		}

		private void configDownloadedFromServer(IWebResponse response)
		{
			// The config name is the text after the last slash of the request URI, so a URI ending
			// in configs/x.bin gives x.bin. It has to equal the serverUrl key stored by
			// loadFromGameServer for the lookup to find the state.
			string configName = response.OriginatingRequest.CompleteUri.Substring(response.OriginatingRequest.CompleteUri.LastIndexOf('/') + 1);
			ConfigRequestState state = _serverConfigRequestStateMap[configName];
			_serverConfigRequestStateMap.Remove( configName );

			if( response.Succeeded ) 
			{
				readConfigFromStreamAndSaveToDisk(state, (response as Lanmefen.Web.HttpWeb.Response).getResponseStream());
			}
		}

		/// <summary>
		/// Reads the whole response as text and copies each char's two bytes as they sit in memory,
		/// so 10 chars become 20 bytes. It then saves them through the same temp-file path as CDN
		/// downloads.
		/// </summary>
		private void readConfigFromStreamAndSaveToDisk(ConfigRequestState state, Stream responseStream)
		{
			StreamReader reader = new StreamReader(responseStream);
			string content = reader.ReadToEnd();
			byte[] data = new byte[content.Length * 2];
			Buffer.BlockCopy(content.ToCharArray(), 0, data, 0, data.Length);
			state.tempFile = CascadeFilePaths.GetTempFileName();
			FileStream stream = new FileStream(state.tempFile, FileMode.CreateNew, FileAccess.Write);
			stream.BeginWrite( data, 0, data.Length, onConfigSavedToFile, new State(stream, state) );
		}
		
		/// <summary>
		/// Runs as the BeginWrite completion callback, possibly off the main thread. The stream is
		/// ended and closed here, and the rest of the work moves to the main thread.
		/// </summary>
		private void onConfigSavedToFile( IAsyncResult result )
		{
			FileStream stream = (result.AsyncState as State).stream as FileStream;
			stream.EndWrite( result );
			stream.Close();
			ConfigRequestState state = (result.AsyncState as State).state;
			Loom.QueueOnMainThread(() => {
				onFileSaveStreamClosed(state);
			}, true);
		}

		/// <summary>
		/// A failed move, such as when the target already exists, is caught and ignored, and the
		/// target path is read either way.
		/// </summary>
		private void onFileSaveStreamClosed(ConfigRequestState state)
		{
			try
			{
				File.Move(state.tempFile, state.targetFile);
			}
			catch (Exception)
			{			
			}

			readConfigFromDisk(state);
		}

		/// <summary>
		/// Sets targetFile from serverUrl and maps the state under serverUrl only after
		/// GetConfiguration has been dispatched.
		/// </summary>
		private void loadFromGameServer( ConfigRequestState state )
		{
			if(!_serverConfigRequestStateMap.ContainsKey(state.configEntry.serverUrl))
			{
				state.targetFile = determineLocalFilePathForServerConfig(state.configEntry);
				Dictionary<string, object> parameters = new Dictionary<string, object>();
				parameters.Add("resource", state.configEntry.serverUrl);
				this.dispatcher.Dispatch("GetConfiguration", new RestServiceCommandEvent("GetConfiguration", parameters, onServerConfigSuccess, onServerConfigFailed, null));
				_serverConfigRequestStateMap.Add(state.configEntry.serverUrl, state);
			}
		}

		/// <summary>
		/// Passes the response to configDownloadedFromServer, which saves and reads it only when
		/// the request succeeded.
		/// </summary>
		public void onServerConfigSuccess(IEvent evt)
		{
			Slingshot.Rest.RequestData requestData = evt.data as Slingshot.Rest.RequestData;
			configDownloadedFromServer(requestData.response);
		}

		/// <summary>
		/// Each failure removes the pending entry and retries while the incremented retryCount is
		/// below 3. After that the request ends without calling any callback.
		/// </summary>
		public void onServerConfigFailed(IEvent evt)
		{	
			Slingshot.Rest.RequestData requestData = evt.data as Slingshot.Rest.RequestData;
			Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Failed to download config from server : " + requestData.webRequest.CompleteUri);
			string configName = requestData.response.OriginatingRequest.CompleteUri.Substring(requestData.response.OriginatingRequest.CompleteUri.LastIndexOf('/') + 1);
			ConfigRequestState state = _serverConfigRequestStateMap[configName];
			_serverConfigRequestStateMap.Remove( configName );
			state.retryCount++;
			if (state.retryCount < 3)
			{
				loadFromGameServer(state);
			}
		}
	
		private void readConfigFromDisk(ConfigRequestState state)
		{
			FileStream fileStream = File.Open(state.targetFile, FileMode.Open, FileAccess.Read);

			try
			{
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				// Deserialization runs on whatever thread called this.
				object typedData = serializer.Deserialize( fileStream, null, state.type );
				fileStream.Close();
				
				// The object is cached before the callback is posted, so later requests for the
				// same name hit the cache.
				addCacheEntry(state.configEntry.name, typedData);
				state.returnData = typedData;

				Loom.QueueOnMainThread(() => {
					state.successCallback(new DataEvent(state.type, false, state));
				}, true);
			}
			catch (Exception e)
			{
				Logger.LogError(LogGroups.Gameplay, "ProtoConfigService Exception: " + e.Message + "\nStack: " + e.StackTrace);
				fileStream.Close();
				
				// Delete invalid config and re-download.
				File.Delete(state.targetFile);
				// With the file gone and nothing cached, load falls through to a CDN download.
				load(state);
			}
		}
		
		private void addCacheEntry( string configName, object value )
		{
			// Overwrites any earlier object stored under the same name.
			_cache[configName] = value;
		}

		private object getCacheEntry( string configName )
		{
			return ( _cache.ContainsKey(configName) ) ? _cache[configName] : null;
		} 

		/// <summary>
		/// Buffer.ByteLength of a char array gives two bytes per char, so the result holds the
		/// string's UTF-16 code units in memory order.
		/// </summary>
		private byte[] toByteArray (string data)
		{
			char[] charArray = data.ToCharArray();
			int byteLength = Buffer.ByteLength(charArray);
			byte[] bytes = new byte[byteLength];
			Buffer.BlockCopy(charArray, 0, bytes, 0, byteLength);

			return bytes;
		}
		
		/// <summary>
		/// Plain concatenation with no separator added between the base url and cdnUrl.
		/// </summary>
		private string generateCdnConfigUrl( ConfigEntryIndex configEntryIndex )
		{
			return (_configCdnBaseUrl + configEntryIndex.cdnUrl);
		}
		
		/// <summary>
		/// The returned retry ignores its payload. It reads the url's count, adding 1 if one was
		/// stored, then waits 300 × (1 + count) ms. The first failure waits 300 ms and the next 600
		/// ms, and from a count of 33 the 10000 ms cap applies.
		/// </summary>
		private EventCallback getFailureCallback(ConfigRequestState state, string url)
		{
			if (state.failureCallback != null)
			{
				return state.failureCallback;
			}

			return (payload) =>
			{
				int total = 0;
				if (_errorRetries.ContainsKey(url))
				{
					total = _errorRetries[url];
					total++;
				}
				
				_errorRetries[url] = total;
				int delay = TIMER_RETRY_DELAY_MS * (1 + total);

				TimerPlus.startAlarm(Math.Min(delay, 10000), () =>
				{
					// Reruns the same state through load, with the force flag already cleared.
					loadConfig(state);
				});
				
			};
		}

		/// <summary>
		/// Carries the file stream and the request state through BeginWrite's async state object to
		/// onConfigSavedToFile.
		/// </summary>
		private class State
		{
			private Stream _stream;
			private ConfigRequestState _state;
			
			public State(Stream stream, ConfigRequestState state)
			{
				_stream = stream;
				_state = state;
			}
			
			public Stream stream
			{
				get {return _stream;}
			}
			
			public ConfigRequestState state
			{
				get {return _state;}
			}
		}
	}
}
