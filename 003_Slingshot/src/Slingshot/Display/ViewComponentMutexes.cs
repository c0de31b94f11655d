/*
 * Three read-only string keys; code that matches on them compares the exact text, so an edited
 * value stops matching.
 */
using UnityEngine;

namespace Slingshot.Display 
{
    public class ViewComponentMutexes
    {
        public readonly static string CLASS = "class";
        public readonly static string ALIGNMENT = "alignment";
        public readonly static string SIZE_ALLOCATION = "sizeAllocation";
    }
}
