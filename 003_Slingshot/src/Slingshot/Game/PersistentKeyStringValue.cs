namespace Slingshot.Game
{
using UnityEngine;

public class PersistentKeyStringValue 
{
	#region Constants
	public const string TOS_KEY = "TermOfServiceAcceptance";
	#endregion

	#region Members
	protected string _key;
	protected string _value;

	public string _valueFromFile;

	public static string _synergyId = string.Empty;
	public static string _eaDeviceId = string.Empty;
	#endregion

	#region Constructor
	public PersistentKeyStringValue (string key)
	{
		_key = key;
		_value = PlayerPrefs.GetString(_key);
	}
	#endregion

	#region Getters & Setters
	public string value
	{
		get{ return _value; }
		set
		{
			// Apply value.
			_value = value;
			
			// Setting null deletes the key instead of storing a value.
			if(_value == null)
			{
				// Delete key.
				PlayerPrefs.DeleteKey(_key);
			}
			else
			{
				PlayerPrefs.SetString(_key, _value);
			}
			
			// Flush changes immediately to disk.
			// Only recommended way for flushing the data on Android.
			// OnApplicationPause API may be skipped in some cases.
			PlayerPrefs.Save();
		}
	}
	
	#endregion
	
	public void clear ()
	{
		value = null;
	}
}

}
