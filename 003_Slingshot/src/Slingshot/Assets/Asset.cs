using System;
using strange.extensions.signal.impl;
using UnityEngine;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Assets
{
/// <summary>
/// Base class for a reference-counted asset. It moves from NOT_READY to LOADING on the first
/// retain() that has a loader attached, then to READY or RESOURCE_FAILED_TO_LOAD. release() always
/// resets it to NOT_READY.
/// </summary>
public class Asset : RetainableObject, IAsset
{
	#region Asset properties

	/// <summary>
	/// NAME of the asset. Doesn't include file extensions. Eg. button_back
	/// </summary>
	protected string _name;

	/// <summary>
	/// ASSET TYPE of the asset.
	/// </summary>
	protected string _type;

	/// <summary>
	/// ENTRYNAME of the asset. name (string) + the url extention (.png)
	/// </summary>
	protected string _entryName;

	/// <summary>
	/// LOADING PROGRESS / FAILURE / TIMEOUT / READY / RELEASE signals.
	/// </summary>    
	protected Signal<IAsset> _loadingProgress;
	protected Signal<IAsset> _loadingFailure;
	protected Signal<IAsset> _loadingTimedOut;
	protected Signal<IAsset> _assetReady;
	protected Signal<IAsset> _assetReleased;
	
	/// <summary>
	/// ASSET PACK name must be 'Manifestised'.
	/// Manifest name is set by the loader and not when we create an asset
	/// </summary>
	protected string _packName;

    /// <summary>
    /// ASSET RESOURCE LOADER is handles the loading and reporting of the current load progress.
    /// </summary>    
    protected ResourceLoader _resourceLoader;
	

	/// <summary>
	/// STATE indicates the current 'status' of the asset. 
	/// </summary>
	protected AssetStates _state; 
	#endregion

	#region construct/destruct

    /// <summary>
    /// ASSET constructor.
    /// The fields are accessed via the accessor methods. 
    /// The asset is in the NOT_READY state which can be tested for with isReady()
    /// </summary>
    /// <param name="name"></param>
    /// <param name="type"></param>    
	public Asset(string name, string type)
	{        
	    _entryName = name;
		// The entry name must contain a '.', because LastIndexOf returns -1 otherwise and
		// Substring then throws. For "button_back.png" the name becomes "button_back".
		_name = _entryName.Substring(0, _entryName.LastIndexOf("."));		
		_type = type;        
		_state = AssetStates.NOT_READY;
	}

    //override void retain() - This will be called by a 'retainer'. AssetManager, GenericAssetLoader
    //                         If the asset's state is READY, we invoke the asset ready handler
    //                         If the asset's state is NOT_READY, we asynchronously use the defined loader to load the asset. 
    //                              When the asset has loaded, handleLoadingCompleted() will be called.
	public override void retain()
	{
		base.retain();
		// A retainer that arrives after the load has finished still gets told the result, because
		// READY and failure are re-dispatched on every retain.
		if(_state == AssetStates.READY && _assetReady != null) 
			_assetReady.Dispatch(this);
		
		if (_state == AssetStates.RESOURCE_FAILED_TO_LOAD && _loadingFailure != null)
			_loadingFailure.Dispatch(this);

		// Only the retain that starts in NOT_READY starts the load. Later retains made while it is
		// LOADING do not call load() again.
		if (_resourceLoader != null && _state == AssetStates.NOT_READY)
		{
		    _state = AssetStates.LOADING;
			_resourceLoader.load();
		}
	}

    //override void release() - This will be called by a 'retainer'.
    //                         Destroys anything that was produced when the asset became READY.
	//                         The actual destruction is left to the parental release() method 
	public override void release()
	{        
        // The state is reset before the loader is torn down, so a callback that is still in flight
        // cannot see READY after the release.
        _state = AssetStates.NOT_READY;
		if (_resourceLoader != null)
		{
			// The callbacks are unhooked before dispose() so that the loader cannot call back into
			// an asset that has been released.
			_resourceLoader.onCompleted = null;
			_resourceLoader.onFailed = null;
			_resourceLoader.onProgress = null;
			_resourceLoader.onTimeout = null;
			_resourceLoader.dispose();
			_resourceLoader = null;
		}
		
        if (_assetReady != null)
        {
            _assetReady.RemoveAllListeners();
            _assetReady = null;
        }
		if (_loadingProgress != null)
		{
			_loadingProgress.RemoveAllListeners();
			_loadingProgress = null;
		}
		if (_loadingFailure != null)
		{
			_loadingFailure.RemoveAllListeners();
			_loadingFailure = null;
		}
		if (_loadingTimedOut != null)
		{
			_loadingTimedOut.RemoveAllListeners();
			_loadingTimedOut = null;
		}
		if (_assetReleased != null)
			_assetReleased.Dispatch(this);
		base.release();
	}


	#endregion
	#region accessors

	public string getName()
	{
		return _name;
	}
	public string getEntryName()
	{
		return _entryName;
	}
	public string getType()
	{
		return _type;
	}
	public bool isReady()
	{
		return _state == AssetStates.READY;
	}

	public void setExpectedType(string type)
	{
		_type = type;
	}

	public void setResourceLoader(ResourceLoader resourceLoader)
	{
		_resourceLoader = resourceLoader;
		registerSignalHandlers();
	}

	public bool failedToMapToAResource()
	{
		return _state == AssetStates.UNRESOLVED_RESOURCE;
	}
	public bool failedToLoadTheResource()
	{
		return _state == AssetStates.RESOURCE_FAILED_TO_LOAD;
	}

	public bool isCorrupted()
	{
        return (_state == AssetStates.RESOURCE_FAILED_TO_LOAD ||
                failedToMapToAResource());
	}

	#endregion
	#region signal handlers

	/// <summary>
	/// loader.onProgress event handler.
	/// Signal listeners are informed of the asset's load progress
	/// </summary>
	private void handleLoadingProgress()
	{
		if(_loadingProgress != null)
			_loadingProgress.Dispatch(this);
	}

	/// <summary>
	/// loader.onCompleted event handler.
	/// call the assetReady signal 
	/// </summary>
    virtual protected void handleLoadingCompleted()
	{		
        // Guards against a second completion, so listeners receive READY at most once per load.
        if(isReady())
            return;
			
        _state = AssetStates.READY;
        if (_assetReady != null)
        {
            // The loader's data is unloaded only when someone is listening for ready. With no
            // listener, the loaded resource stays in the loader.
            _resourceLoader.unload();
			_assetReady.Dispatch(this);
        }
	}

	/// <summary>
	/// loader.onFailed event handler.
	/// call the failure signal 
	/// </summary>    
	private void handleLoadingFailure()
	{
		// Once the asset is marked failed or unresolved, further failure and timeout reports are
		// ignored.
		if(isCorrupted())
			return;
		
		_state = AssetStates.RESOURCE_FAILED_TO_LOAD;
		if(_loadingFailure != null)
			_loadingFailure.Dispatch(this);
	}
	
	/// <summary>
	/// loader.onTimedOut event handler.
	/// call the timout signal 
	/// </summary>    
	private void handleLoadingTimedOut()
	{
		// A timeout only dispatches a signal. The state is left as it is, so the load can still
		// complete or fail later.
		if(isCorrupted())
			return;
			
		if(_loadingTimedOut != null)
			_loadingTimedOut.Dispatch(this);		
	}

	#endregion
	#region signals

	public Signal<IAsset> getLoadingProgressSignal()
	{
		if(_loadingProgress == null)
			_loadingProgress = new Signal<IAsset>();
            
        // The loader callbacks are re-registered on every getter. This lets progress and timeout
        // hooks attach as soon as their signal exists, whether the loader was set before or after
        // the signal.
        registerSignalHandlers();
		return _loadingProgress;
	}

	public Signal<IAsset> getLoadingFailureSignal()
	{
		if(_loadingFailure == null)
			_loadingFailure = new Signal<IAsset>();

        registerSignalHandlers();
        return _loadingFailure;
	}
	
	public Signal<IAsset> getLoadingTimedOutSignal()
	{
		if(_loadingTimedOut == null) 
			_loadingTimedOut = new Signal<IAsset>();

        registerSignalHandlers();
        return _loadingTimedOut;
	}

	public Signal<IAsset> getAssetReadySignal()
	{
		if(_assetReady == null) 
			_assetReady = new Signal<IAsset>();

        registerSignalHandlers();

        return _assetReady;
	}

	public Signal<IAsset> getAssetReleasedSignal()
	{
		if(_assetReleased == null)
			_assetReleased = new Signal<IAsset>();

        registerSignalHandlers();
        return _assetReleased;
	}

    /// Loader handlers are regitared when a <State|Progress|Failue|TimeOut>Signal.
    /// This method should be called AFTER the signals have been instantiated.
    private void registerSignalHandlers()
    {
        if (_resourceLoader == null)
            return;
            
        // Completion and failure are always hooked, even with no listeners, so that the state
        // always follows the loader.
        _resourceLoader.onCompleted = handleLoadingCompleted;
        _resourceLoader.onFailed = handleLoadingFailure;

        if(_loadingProgress != null)
            _resourceLoader.onProgress = handleLoadingProgress;

        if(_loadingTimedOut != null)
            _resourceLoader.onTimeout = handleLoadingTimedOut;
    }

	#endregion

	#region general helper
    public bool isLoading()
    {
        // True whenever a loader is attached, including after the load has completed. It only
        // becomes false once release() clears the loader.
        return _resourceLoader != null;
    }

    /// <summary>
    /// ASSET 'manifest' name of the asset that it belongs to. eg. Ship
    /// </summary>
    /// <param name="packName"></param>
    public void setPackName(string packName)
    {
        _packName = packName;
    }

	#endregion
}

} // namespace Slingshot.Assets
