/*
 * A single classification string, matched by exact value.
 */
using UnityEngine;

namespace Slingshot.Display 
{
    public class ViewNodeClassifications 
	{
        public readonly static string VIEW = "view";
    }
}
