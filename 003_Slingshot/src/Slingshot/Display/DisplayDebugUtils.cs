/*
 * Writes an indented text outline of a display tree into a string passed by reference. One method
 * walks DisplayElement children and the other walks Unity Transform children, both by recursion.
 * The top call at depth 0 replaces the string with the root's name.
 */
using System;
using UnityEngine;

namespace Slingshot.Display
{
	class DisplayDebugUtils
	{
		public DisplayDebugUtils()
		{
		}
		public static void printDisplayElementHierarchy(ref String result, DisplayElement root, int depth = 0)
		{
			if (depth == 0)
				result = root.gameObject.name + Environment.NewLine;

			// Each level adds two spaces of indent: the root's children get 2, their children 4,
			// and so on.
			string spaces = new string(' ', 2 * (depth + 1));
			for (int i = 0; i < root.numChildren; i++)
			{
				var child = root.getChildElementAt(i) as DisplayElement;
				result += spaces + child.gameObject.name + Environment.NewLine;

				printDisplayElementHierarchy(ref result, child, depth + 1);
			}
		}


		public static void printGameObjectHierarchy(ref String result, GameObject root, int depth = 0)
		{
			if (depth == 0)
				result = root.name + Environment.NewLine;

			string spaces = new string(' ', 2 * (depth + 1));
			for (int i = 0; i < root.gameObject.transform.childCount; i++)
			{
				var child = root.gameObject.transform.GetChild(i);
				result += spaces + child.name + Environment.NewLine;

				printGameObjectHierarchy(ref result, child.gameObject, depth + 1);
			}
		}

	}
}
