/*
 * Stores typed values by key. Save serializes the value to a string and hands it to the storage
 * under a derived key. Load reads the string under the same key and deserializes it as T, and
 * Delete removes the entry under that key.
 */
using System;

using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.Data.Access
{
	public class DataAccess : IDataAccess
	{
		private IDataStorage m_storage;
	    private ISerializer m_serializer;
		private string m_strPrefix;

		public DataAccess( IDataStorage storage, ISerializer serializer, string prefix = "" ) 
		{
			m_storage = storage;
            m_serializer = serializer;
			m_strPrefix = prefix;
		}

	    #region IDataAccess

		public T Load<T>( string key )
		{
			string serialized = m_storage.Load(this.GetKeyName<T>(key));
			return m_serializer.Deserialize<T>(serialized);
		}

		public void Save<T>( string key, T data )
		{
			string serialized = m_serializer.Serialize<T>(data);
			m_storage.Save(this.GetKeyName<T>(key), serialized);
		}
	    
	    public void Delete<T>(string key)
	    {
            m_storage.Delete(this.GetKeyName<T>(key));
	    }

	    #endregion
	    
		/// <summary>
		/// The key is prefix, then the type's name, then the caller's key. For example, prefix "p",
		/// T int and key "x" give "pSystem.Int32x", so the same key used with two types names two
		/// separate entries.
		/// </summary>
		protected virtual string GetKeyName<T>( string key )
		{
		    return String.Concat(m_strPrefix, typeof(T), key);
		}

	}
}
