/*
 * Static string helpers that split a list into trimmed, non-empty items, format a long in groups
 * of three digits, and join path segments with one '/' between them.
 */
using System.Collections.Generic;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Slingshot.Core
{
	public class StringUtilsPlus
	{
		public StringUtilsPlus() {}
		
		/// <summary>
		/// Null or empty input gives an empty list, and blank items drop out, so ' a, ,b ,' gives a
		/// and b.
		/// </summary>
		public static List<string> splitAndTrim (string stringToSplit, char delimeter = ',')
		{
			List<string> result = new List<string>();
			
			if (!string.IsNullOrEmpty(stringToSplit))
			{
				string[] splitStrings = stringToSplit.Split(delimeter);
				foreach (string splitString in splitStrings)
				{
					string trimmedString = splitString.Trim();
					if (!string.IsNullOrEmpty(trimmedString) && trimmedString.Length != 0)
						result.Add(trimmedString);
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the text from the right in zero-padded groups of three digits. With commaSeparate
		/// and prefix '$', -1234567 gives '$-1,234,567', with the prefix placed before the minus
		/// sign.
		/// </summary>
		public static string intToString(long value, bool commaSeparate = false, string prefixSymbol = "")
		{
			string result = string.Empty;
			
			string comma = ",";
			
			long remainder;
			string remainderToString;
			
			bool isNegative = (value < 0);
			value = System.Math.Abs(value);
			
			while (value >= 1000)
			{
				remainder = value % 1000;
				remainderToString = remainder < 100 ? remainder < 10 ? "00" : "0" : string.Empty;
				
				result = remainderToString + remainder.ToString() + result;
				
				if (commaSeparate)
					result = comma + result;

				value /= 1000;
			}
			
			result = prefixSymbol + (isNegative ? "-" : string.Empty) + value.ToString() + result;
					
			return result;
		}
				
		/// <summary>
		/// Leaves one '/' at the join, so ('a/', '/b') and ('a', 'b') both give 'a/b'. Only one
		/// leading slash of toAppend is removed, and an empty side returns the other side
		/// unchanged.
		/// </summary>
		public static string joinPath(string basePath, string toAppend)
		{
			if (basePath == string.Empty)
			{
				return toAppend;
			}
			else if (toAppend == string.Empty)
			{
				return basePath;
			}
			else
			{
				int lastIndexOfSlash = basePath.Length;
				if (basePath.LastIndexOf(StringConstants.FORWARD_SLASH) == lastIndexOfSlash-1)
				{
					if (toAppend.IndexOf(StringConstants.FORWARD_SLASH) == 0)
					{
						toAppend = toAppend.Substring(1, toAppend.Length-1);
					}
				}
				else
				{
					if (toAppend.IndexOf(StringConstants.FORWARD_SLASH) != 0)
					{
						toAppend = StringConstants.FORWARD_SLASH + toAppend;
					}
				}
				
				return basePath + toAppend;
			}
		}
	}
}
