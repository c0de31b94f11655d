/*
 * Reads Android device settings and identifiers from Unity by calling Java classes through the JNI
 * bridge. Each static method takes the current activity from the Unity player class and passes it
 * to a static Java call. The Java class wrappers are disposed through using blocks. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System.Collections.Generic;
using UnityEngine;


namespace GooglePlayGames.Native
{
	internal class AndroidPlatformDetails
	{
		public AndroidPlatformDetails()
		{
		}

		public static bool GetIsAutoRotationEnabled()
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
				using (AndroidJavaClass val = new AndroidJavaClass("android.provider.Settings$System")) {
					// The two-argument getInt has no default value, so if the setting is missing
					// it raises a Java exception here instead of returning a number.
					int accellValue = val.CallStatic<int>("getInt", new object[]{
						activity.Call<AndroidJavaObject>("getContentResolver", new object[0]),
						"accelerometer_rotation"
					});
					// Only the value 1 counts as enabled; 0 or any other value returns false.
					if (accellValue == 1) {
						return true;
					} else {
						return false;
					}
				}
			}
		}
			
		public static Dictionary<string, object> GetAdvertisingIdInfo()
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

				using(AndroidJavaClass gms = new AndroidJavaClass("com.google.android.gms.common.GooglePlayServicesUtil"))
				{
					int isPlayServiceAvailable = gms.CallStatic<int>("isGooglePlayServicesAvailable", new object[]{activity});
					var infoDictionary = new Dictionary<string, object>();
					// Zero is the success code of the availability check. Any other code takes the
					// fallback branch without touching the advertising client.
					if (isPlayServiceAvailable == 0) {
						using(AndroidJavaClass val = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient"))
						{
							var adInfo = val.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", new object[]{
										activity
									});
							string adId = adInfo.Call<string>("getId", new object[0]);
							
							
							infoDictionary.Add("adId", adId);

							bool isLimitAdTrackingEnabled = adInfo.Call<bool>("isLimitAdTrackingEnabled", new object[0]);

							infoDictionary.Add("isLimitAdTrackingEnabled",isLimitAdTrackingEnabled);
						}
					} else {
						// Same keys as the success branch, so callers always find both entries,
						// with an empty ID and tracking reported as not limited.
						infoDictionary.Add("adId", string.Empty);
						infoDictionary.Add("isLimitAdTrackingEnabled", false);
					}
					return infoDictionary;
				}
			}
		}

		public static string GetAndroidDeviceUniqueIdentifier(){
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

				using(AndroidJavaClass jc1 = new AndroidJavaClass("calvetra.game.dalvatiaslots.AndroidNativeHandler"))
				{
					// The Java string comes back unchanged, with no checks or fallback on this
					// side.
					return jc1.CallStatic<string> ("loadAndroidId", new object[]{activity});
				}
			}
		}

		public static string GetAndroidDeviceMachash(){
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

				using(AndroidJavaClass jc1 = new AndroidJavaClass("calvetra.game.dalvatiaslots.AndroidNativeHandler"))
				{
					return jc1.CallStatic<string> ("loadMacHash", new object[]{activity});
				}
			}
		}
	}

}
