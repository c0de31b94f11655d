/*
 * Keeps string values in Unity PlayerPrefs. Every operation first passes the key through the
 * virtual GetKeyHash hook, which returns it unchanged here. Save and Delete write to disk at once
 * with PlayerPrefs.Save.
 */
using UnityEngine;

using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.Data.Storage
{
	public class PlayerPrefsDataStorage : IDataStorage
	{
		public PlayerPrefsDataStorage() 
        {
		}

        public string Load(string key)
        {
            key = GetKeyHash(key);
            return PlayerPrefs.GetString(key);
        }

		public void Save( string key, string data )
		{
		    key = GetKeyHash(key);
			PlayerPrefs.SetString(key, data);
            PlayerPrefs.Save();
		}
		
		public void Delete(string key)
		{
		    key = GetKeyHash(key);
			PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
		}

        /// <summary>
        /// Subclasses override this to change the stored key for all three operations together.
        /// </summary>
        public virtual string GetKeyHash(string key)
        {
            return key;
        }

	}
}
