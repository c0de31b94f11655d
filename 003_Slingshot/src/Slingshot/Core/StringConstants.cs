/*
 * Named string constants for the empty string and common separators; StringUtilsPlus.joinPath uses
 * FORWARD_SLASH.
 */
using UnityEngine;

namespace Slingshot.Core
{
	public class StringConstants
	{
		public const string EMPTY = "";
		public const string FORWARD_SLASH = "/";
		public const string DASH = "-";
		public const string UNDERSCORE = "_";
		public const string DOT = ".";

		public StringConstants() {}
	}
}
