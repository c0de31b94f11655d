#define SBLOG_ERROR

using System;
using System.Collections.Generic;
using UnityEngine;

using Lanmefen.Logging;

/// <summary>
/// Keys and values are kept in two parallel lists because Unity cannot serialize a Dictionary; the
/// entry at index i of each list forms one pair, so both lists must always change together.
/// </summary>
[Serializable]
public class SerializableDictionary<TKey, TValue> : ScriptableObject
    where TKey : IEquatable<TKey>
{
    /// <summary>
    /// Lookup cache rebuilt lazily from the two lists; any change that edits the lists directly
    /// must set this to null, or lookups will read stale data.
    /// </summary>
    private Dictionary<TKey, TValue> m_currentDict;

    [SerializeField]
    public List<TKey> m_keysList = new List<TKey>();
    [SerializeField]
    public List<TValue> m_valuesList = new List<TValue>();

    public List<TKey> KeysList
    {
        get
        {
            return m_keysList;
        }
        set
        {
            m_keysList = value;
        }
    }
    public List<TValue> ValuesList
    {
        get
        {
            return m_valuesList;
        }
        set
        {
            m_valuesList = value;
        }
    }


    public int Count
    {
        get
        {
            return KeysList.Count;
        }
    }

    public ICollection<TKey> Keys
    {
        get
        {
            return m_keysList;
        }
    }

    public ICollection<TValue> Values
    {
        get
        {
            return m_valuesList;
        }
    }

    #region IDictionary methods

    /// <summary>
    /// Hook for persisting the dictionary; it does nothing at present.
    /// </summary>
    public void Save()
    {
    }

    /// <summary>
    /// Gets value by specific key.
    /// </summary>
    /// <param name="key">Key for value.</param>
    /// <returns>Value.</returns>
    public TValue Get(TKey key)
    {
        /* Method for getting game datas by specific key. */

        TValue data = default(TValue);
        // A missing key yields default(TValue) rather than an exception, so a stored default value
        // and an absent key look the same.
        DictionaryInternal.TryGetValue(key, out data);

        return data;
    }

    /// <summary>
    /// Adds Value data with specific Key.
    /// </summary>
    /// <param name="key">Key for data.</param>
    /// <param name="data">Value.</param>
    public void Add(TKey key, TValue data)
    {
        /* Method for adding a new GameData. */
        if (!ContainsKey(key)){
            m_keysList.Add(key);
            m_valuesList.Add(data);
            m_currentDict = null;
                        
        }else{
            SetListValueForKey(key, data);
        }
        
        Save();
        
    }

    /// <summary>
    /// Removes value data with specific Key.
    /// </summary>
    /// <param name="key">Key for value to remove.</param>
    public void Remove(TKey key)
    {
        /* Method to remove something within the SO GameDataRepo. */
        TValue valueData;

        // The cache is checked first, so a key present in the lists but missing from a stale cache
        // is not removed.
        if (DictionaryInternal.TryGetValue(key, out valueData ))
        {
            // IndexOf finds the first matching key only, which is enough while keys stay unique.
            int index = m_keysList.IndexOf(key);
            m_valuesList.RemoveAt(index);
            m_keysList.RemoveAt(index);


            DictionaryInternal.Remove(key);

        }

        Save();
    }

    /// <summary>
    /// Determines if dictionary contains a specific key.
    /// </summary>
    /// <param name="key">Key for check.</param>
    /// <returns>True - if dictionary contains the key, otherwise - false.</returns>
    public bool ContainsKey(TKey key)
    {
        return DictionaryInternal.ContainsKey(key);
    }

    /// <summary>
    /// Determines if dictionary contains a specific value.
    /// </summary>
    /// <param name="value">Value for check.</param>
    /// <returns>True - if dictionary contains the value, otherwise - false.</returns>
    public bool ContainsValue(TValue data)
    {
        return DictionaryInternal.ContainsValue(data);
    }

    /// <summary>
    /// Clears all dictionary.
    /// </summary>
    public void Clear()
    {
        /* Method to clear GameData dictionary. */
        
        if (m_keysList.Count > 0)
            m_keysList.Clear();

        if (m_valuesList.Count > 0)
            m_valuesList.Clear();

        // clear current dictionary
        m_currentDict = null;

        Save();
    }
    #endregion

    #region HelpingMethods
    /// <summary>
    /// It is used to deserialize dictionary after serialization and 
    /// return this dictionary. Update this method if you want to modify internals of the SBDictionary.
    /// </summary>
    private Dictionary<TKey, TValue> DictionaryInternal
    {
        get
        {
            if (m_currentDict == null)
            {
                /* Method for getting current dictionary based on the list of keys and values. 
                 * Dictionary itself cannot be serialized. This method tries to get one from lists of values. */
                try
                {
                    m_currentDict = new Dictionary<TKey, TValue>();
                    for (int i = 0; i < m_keysList.Count; i++)
                    {
                        // Add throws on a duplicate key, and a missing value index throws too;
                        // either way the catch leaves a partly filled cache that is still
                        // returned.
                        m_currentDict.Add(m_keysList[i], m_valuesList[i]);
                    }
                
                }
                catch (Exception)
                {
                    // The message blames a count mismatch, but a duplicate key lands here as well.
                    Logger.LogError(LogGroups.Lanmefen, "KeysList.Count is not equal to ValuesList.Count. It shouldn't happen!");
                }
            }

            return m_currentDict;
        }
    }

    /// <summary>
    /// Changes key of a value.
    /// </summary>
    /// <param name="oldKey">Old key of the value.</param>
    /// <param name="newKey">New key for the value.</param>
    public void ChangeKey(TKey oldKey, TKey newKey)
    {
        for(int i = 0; i < m_keysList.Count; i++){
            // Every matching entry is renamed, and nothing stops newKey from already being
            // present, which would make the next cache rebuild fail.
            if(m_keysList[i].Equals(oldKey))
                m_keysList[i] = newKey;
        }
        // Dropping the cache forces a rebuild from the renamed lists.
        m_currentDict = null;
        
        Save();
    }

    /// <summary>
    /// Sets new value for a specific key. It set new values to both dictionary and the values list.
    /// </summary>
    /// <param name="key">Key for which we need to set the new value.</param>
    /// <param name="data">New value.</param>
    public void SetListValueForKey(TKey key, TValue data)
    {
        int index = -1;

        // The loop keeps the last match; when no key matches, the pair is appended to the lists.
        for (int i = 0; i < m_keysList.Count; i++)
        {
            if (m_keysList[i].Equals(key) == true)
                index = i;
        }

        if (index < 0)
        {
            m_keysList.Add(key);
            m_valuesList.Add(data);
        }
        else
            m_valuesList[index] = data;
        // The cache is updated in place so that it keeps matching the lists without a rebuild.
        DictionaryInternal[key] = data;

        Save();
    }

    /// <summary>
    /// Indexator over SBDictionary.
    /// </summary>
    /// <param name="key">Index.</param>
    /// <returns>Value.</returns>
    public TValue this[TKey key]
    {
        get
        {
            return Get(key);
        }
        set
        {
            Add(key, value);
        }
    }
    #endregion

}
