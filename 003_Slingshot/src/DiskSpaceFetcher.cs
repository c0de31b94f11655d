/*
 * Reports free disk space from a static cache that the first read of FreeSpace, while it is still
 * zero, fills with a fixed 32,000,000,000-byte default.
 */
using UnityEngine;

public class DiskSpaceFetcher : MonoBehaviour 
{
    protected static ulong freeSpace = 0;
    private const ulong defaultFreeSpace = 32000000000;

    protected static void GetFreeSpace()
    {
        freeSpace = defaultFreeSpace;
    }

    public static ulong FreeSpace 
    {
        get {
            if (freeSpace == 0)
            {
                GetFreeSpace();
            }
            return freeSpace;
        }
    }
}
