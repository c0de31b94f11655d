/*
 * Keeps a single static registry of named instances, each holding a string-to-object dictionary.
 * getLocal builds the registry on its first call and hands back the same instance whenever a name
 * is requested again.
 */
using UnityEngine;
using System.Collections.Generic;
using Lanmefen.Logging;


//Purpose: Mimics functionality of ActionScript's SharedObject class.

public class SharedObject
{
    private Dictionary<string, object> _data;
    private static Dictionary<string, SharedObject> _sharedObjects;

    public SharedObject()
    {
        _data = new Dictionary<string, object>();
    }

    public static SharedObject getLocal(string objectName)
    {
        // The registry is created only on first use, so later calls skip
        // fetchSharedObjectsFromDisk.
        if (_sharedObjects == null)
        {
            _sharedObjects = new Dictionary<string,SharedObject>();
            fetchSharedObjectsFromDisk();
        }

        SharedObject so;

        // An unknown name gets a fresh, empty instance that is registered at once, so two callers
        // asking for "a" share one data dictionary.
        if (_sharedObjects.ContainsKey(objectName))
        {
            so = _sharedObjects[objectName];
        }
        else
        {
            so = new SharedObject();
            _sharedObjects.Add(objectName, so);
        }

        return so;
    }

    private static void fetchSharedObjectsFromDisk()
    {

    }

    // data is the dictionary member that stores variable object names with their
    // variable values

    public Dictionary<string, object> data
    {
      get { return _data; }
    }

    public void flush()
    {  
    }
    
}
