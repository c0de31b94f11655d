/*
 * Two view event name strings; listeners match them by exact value.
 */
using UnityEngine;

namespace Slingshot.Display 
{
	public static class ViewEvents 
	{
        public readonly static string INITIALIZED = "View_Initialized";
		public readonly static string NODE = "View_Node";
    }
}
