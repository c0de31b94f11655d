#define SBLOG_ERROR

using System;
using System.Collections.Generic;
using UnityEngine;


namespace Lanmefen.Util
{
    /// <summary>
    /// This is the string-only form of the parallel-list dictionary; it has no Save hook, and its
    /// cache rebuild lets later duplicate keys win instead of throwing.
    /// </summary>
    [Serializable]
    public class StringDictionary
    {
        private Dictionary<string, string> m_currentDict;

        [SerializeField]
        public List<string> m_keysList = new List<string>();
        [SerializeField]
        public List<string> m_valuesList = new List<string>();

        public List<string> KeysList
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
        public List<string> ValuesList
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

        public ICollection<string> Keys
        {
            get
            {
                return m_keysList;
            }
        }

        public ICollection<string> Values
        {
            get
            {
                return m_valuesList;
            }
        }

        #region IDictionary methods


        /// <summary>
        /// Gets value by specific key.
        /// </summary>
        /// <param name="key">Key for value.</param>
        /// <returns>Value.</returns>
        public string Get(string key)
        {
            /* Method for getting game datas by specific key. */

            string data;
            // A missing key returns null, which cannot be told apart from a stored null value.
            DictionaryInternal.TryGetValue(key, out data);

            return data;
        }


        /// <summary>
        /// Gets value by specific key.
        /// </summary>
        /// <param name="key">Key for value.</param>
        /// <returns>Value.</returns>
        public bool TryGetValue( string strKey, out string value)
        {
            return DictionaryInternal.TryGetValue(strKey, out value);
        }

        /// <summary>
        /// Adds Value data with specific Key.
        /// </summary>
        /// <param name="key">Key for data.</param>
        /// <param name="data">Value.</param>
        public void Add(string key, string data)
        {
            /* Method for adding a new GameData. */
            if (!ContainsKey(key))
            {
                // Adding to both lists keeps the index pairing, and the cache gets the new key too.
                m_keysList.Add(key);
                m_valuesList.Add(data);
                DictionaryInternal[key] = data;

            }
            else
            {
                SetListStringForKey(key, data);
            }
        }

        /// <summary>
        /// Removes value data with specific Key.
        /// </summary>
        /// <param name="key">Key for value to remove.</param>
        public void Remove(string key)
        {
            /* Method to remove something within the SO GameDataRepo. */
            string valueData;

            // Removal relies on the cache, which Add keeps in step with the lists.
            if (DictionaryInternal.TryGetValue(key, out valueData))
            {
                // Only the first occurrence in the lists is removed.
                int index = m_keysList.IndexOf(key);
                m_valuesList.RemoveAt(index);
                m_keysList.RemoveAt(index);


                DictionaryInternal.Remove(key);

            }
        }

        /// <summary>
        /// Determines if dictionary contains a specific key.
        /// </summary>
        /// <param name="key">Key for check.</param>
        /// <returns>True - if dictionary contains the key, otherwise - false.</returns>
        public bool ContainsKey(string key)
        {
            return DictionaryInternal.ContainsKey(key);
        }

        /// <summary>
        /// Determines if dictionary contains a specific value.
        /// </summary>
        /// <param name="value">Value for check.</param>
        /// <returns>True - if dictionary contains the value, otherwise - false.</returns>
        public bool ContainsValue(string data)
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

        }
        #endregion

        #region HelpingMethods
        /// <summary>
        /// It is used to deserialize dictionary after serialization and 
        /// return this dictionary. Update this method if you want to modify internals of the StringDictionary.
        /// </summary>
        private Dictionary<string, string> DictionaryInternal
        {
            get
            {
                if (m_currentDict == null)
                {
                    /* Method for getting current dictionary based on the list of keys and values. 
                     * Dictionary itself cannot be serialized. This method tries to get one from lists of values. */
                    try
                    {
                        m_currentDict = new Dictionary<string, string>();
                        for (int i = 0; i < m_keysList.Count; i++)
                        {
                            // The indexer overwrites instead of throwing, so with duplicate keys
                            // the last value wins; only a values list shorter than the keys list
                            // reaches the catch.
                            m_currentDict[m_keysList[i]] = m_valuesList[i];
                        }

                    }
                    catch (Exception)
                    {
                        Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Lanmefen, "KeysList.Count is not equal to ValuesList.Count. It shouldn't happen!");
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
        public void ChangeKey(string oldKey, string newKey)
        {
            for (int i = 0; i < m_keysList.Count; i++)
            {
                // Equals is called on the stored key, so a null key in the list throws here.
                if (m_keysList[i].Equals(oldKey))
                    m_keysList[i] = newKey;
            }
            // Clearing the cache makes the renamed keys visible on the next lookup.
            m_currentDict = null;
        }

        /// <summary>
        /// Sets new value for a specific key. It set new values to both dictionary and the values list.
        /// </summary>
        /// <param name="key">Key for which we need to set the new value.</param>
        /// <param name="data">New value.</param>
        public void SetListStringForKey(string key, string data)
        {
            int index = -1;

            // With no match, the pair is appended to the lists.
            for( int i = 0; i < m_keysList.Count; i++ )
            {
                if(m_keysList[i].Equals(key) == true)
                    index = i;
            }

            if (index < 0)
            {
                m_keysList.Add(key);
                m_valuesList.Add(data);
            }
            else
                m_valuesList[index] = data;
            DictionaryInternal[key]  = data;
        }

        /// <summary>
        /// Indexator over StringDictionary.
        /// </summary>
        /// <param name="key">Index.</param>
        /// <returns>Value.</returns>
        public string this[string key]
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
}
