/*
 * Base screen loader whose load and beforeLoad do nothing; subclasses load their resources and
 * call loadComplete. onLoadComplete runs a callback at once if the loader is already loaded, or
 * queues it until loadComplete, which runs the queued callbacks and then drops them.
 */
using System;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
public class ScreenLoader
{   
    private Signal _signalLoadComplete;
    private bool _loaded = false;
    protected string _screenKey;
    public ScreenLoader()
    {
    }
    
    public virtual void init(string screenKey)
    {
        _screenKey = screenKey;
    }
    
    public virtual void beforeLoad()
    {
    }
    
    public virtual void load()
    {
    }
    
    protected virtual void loadComplete()
    {
        _loaded = true;
        if(_signalLoadComplete != null)
        {
            _signalLoadComplete.Dispatch();
            _signalLoadComplete.RemoveAllListeners();
            // The signal is nulled after dispatch, so each queued callback runs at most once and
            // later callers take the already-loaded path.
            _signalLoadComplete = null;
        }
    }
    
    public void onLoadComplete(Action callbackWithNoParams)
    {
        if(_loaded)
        {
            callbackWithNoParams();
        }
        else
        {
            if(_signalLoadComplete == null)
            {
                _signalLoadComplete = new Signal();
            }
            _signalLoadComplete.AddListener(callbackWithNoParams);
        }
    }

    public virtual void unload()
    {
        // Clearing the flag makes later onLoadComplete callers wait for the next loadComplete.
        _loaded = false;
    }

    public virtual void afterUnload()
    {
    }

    public string screenKey
    {
        get { return _screenKey; }
    }

}
}
