/*
 * Queries Android through Unity's Java bridge for the current process's private dirty memory and
 * for the bytes available on the data partition, returning both in kilobytes. The process id and
 * the ActivityManager are looked up once and kept in static fields, so later calls reuse them.
 * GetTaskResidentSizeKiloBytes goes through GetAndroidProcessMemoryInfo, which needs both cached
 * values, while GetSystemAvailableMemKiloBytes builds a fresh StatFs for the data directory on
 * each call.
 */
using UnityEngine;

public class MemoryStatsFetcher 
{
    const int bytesInOneKiloByte = 1024;

    private static AndroidJavaObject androidActivityManager;
    /// <summary>
    /// -1 marks the id as not yet fetched; GetAndroidProcessId replaces it on first use and keeps
    /// the real pid from then on.
    /// </summary>
    private static int androidProcessId = -1;

    #region android specific methods

    private static int GetAndroidProcessId()
    {
        if (androidProcessId < 0)
        {
            AndroidJavaClass jc = new AndroidJavaClass("android.os.Process");
            androidProcessId = jc.CallStatic<int>("myPid");
        }

        return androidProcessId;
    }

    private static AndroidJavaObject GetAndroidActivityManager()
    {

        if(androidActivityManager == null)
        {
            AndroidJavaClass jc  = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            // The "activity" service name yields the system ActivityManager; it is cached so the
            // lookup through currentActivity happens only once.
            androidActivityManager = currentActivity.Call<AndroidJavaObject>("getSystemService", "activity");
        }

        return androidActivityManager;
    }

    private static System.IntPtr GetAndroidProcessMemoryInfo()
    {
        int pid = GetAndroidProcessId();
        AndroidJavaObject activityManager = GetAndroidActivityManager();

        // getProcessMemoryInfo takes an array of pids and returns one info object per entry; with
        // the single pid passed here, the wanted result is element 0, returned as a raw JNI
        // reference.
        int[] ids = new int[] { pid };
        AndroidJavaObject memInfos = activityManager.Call<AndroidJavaObject>("getProcessMemoryInfo", ids);
        System.IntPtr memInfo = AndroidJNI.GetObjectArrayElement(memInfos.GetRawObject(), 0);

        return memInfo;
    }

    private static long GetAndroidSystemMemoryInfo()
    {
        AndroidJavaClass jc = new AndroidJavaClass("android.os.Environment");
        string path = jc.CallStatic<AndroidJavaObject>("getDataDirectory").Call<string>("getAbsolutePath");

        AndroidJavaObject statFs = new AndroidJavaObject("android.os.StatFs", path);

        AndroidJavaClass buildVersion = new AndroidJavaClass("android.os.Build$VERSION");
        int sdkInt = buildVersion.GetStatic<int>("SDK_INT");

        long availableBytes = 0;
        // API level 17 and below lack the Long variants of the StatFs getters, so the int getters
        // are used there.
        if (sdkInt <= 17)
        {
            // Both factors are int, so the product is computed in 32-bit arithmetic before
            // widening to long and can wrap to a negative number on large partitions; a negative
            // result is replaced with int.MaxValue below.
            availableBytes = statFs.Call<int>("getAvailableBlocks") * statFs.Call<int>("getBlockSize");
            if (availableBytes < 0L)
            {
                availableBytes = int.MaxValue;                   // int.MaxValue is ~2GBs -> NOTE: good enough for now
            }
        } else
        {
            availableBytes = statFs.Call<long>("getAvailableBlocksLong") * statFs.Call<long>("getBlockSizeLong");
        }

        return availableBytes;
    }

    #endregion

    #region public platform-depedent methods

    public static int GetTaskResidentSizeKiloBytes()
    {
        System.IntPtr memInfo = GetAndroidProcessMemoryInfo();
        // Resolves getTotalPrivateDirty on the runtime class of the info object and invokes it
        // with no arguments.
        System.IntPtr method = AndroidJNI.GetMethodID(AndroidJNI.GetObjectClass(memInfo), "getTotalPrivateDirty", "");
        int totalPrivateDirty = AndroidJNI.CallIntMethod(memInfo, method, null);         // returns the private dirty size in kB

        return totalPrivateDirty;
    }

    public static long GetSystemAvailableMemKiloBytes()
    {
        // Integer division by 1024 truncates: the clamped 2,147,483,647 bytes become 2,097,151 KB.
        long availMem = GetAndroidSystemMemoryInfo() / bytesInOneKiloByte;

        return availMem;
    }

    #endregion
}
