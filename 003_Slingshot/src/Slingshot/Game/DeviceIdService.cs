/*
 * Reads the Android device id and MAC hash once, at construction, and exposes them read-only.
 */
using System;

namespace Slingshot.Game {

public class DeviceIdService {

	private string _deviceId;
	private string _macHash;

	public DeviceIdService() {
		_deviceId = getIdForDeviceOrVendor();
		_macHash = getDeviceMacHash();
	}

	public string deviceId
	{
		get
		{
			return _deviceId;
		}
	}

	public string macHash
	{
		get
		{
			return _macHash;
		}
	}

	private string getIdForDeviceOrVendor()
	{
		string deviceIdString = null;

		try {
			deviceIdString = GooglePlayGames.Native.AndroidPlatformDetails.GetAndroidDeviceUniqueIdentifier();
		} catch (Exception) {
			// A failed lookup leaves a fixed marker string as the id, whereas the MAC hash falls
			// back to null so that no default is saved.
			deviceIdString = "error-while-getting-id";
		}

		return deviceIdString;
	}

	private string getDeviceMacHash()
	{
		// Do not save a default value.
		// Only use production identifier when we have a value.
		try {
			return GooglePlayGames.Native.AndroidPlatformDetails.GetAndroidDeviceMachash();
		} catch (Exception) {
		}
		return null;
	}

	public bool isVersionOlderThanIOS7()
	{
		return false;
	}
}

}
