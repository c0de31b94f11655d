/*
 * Reads typed values out of XmlDocument and XmlNode trees. The attribute parsers check
 * hasAttribute, read the value through getAttribute and return the caller's default only when the
 * attribute is absent; numeric ones throw when a present value does not parse.
 * parseChildrenNamesAndValues and parseValue turn nested elements into Hashtables of boxed uints,
 * ints, floats, bools or strings, and can resolve placeholders from a parameter Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

namespace Slingshot.Core
{
	public class XMLParseUtils
	{
		const string ATTRIBUTE_PREFIX = "@";
		const string PARAMETER_PREFIX = "{";
		const string PARAMETER_POSTFIX = "}";
		
		public XMLParseUtils() { }
		
		public static bool hasElement (XmlDocument element, string elementName)
		{
			return element.GetElementsByTagName(elementName).Count != 0;
		}
		
		public static XmlNode getElement (XmlDocument element, string elementName)
		{
			return element.GetElementsByTagName(elementName)[0];
		}

		/// <summary>
		/// Returns null rather than an empty list when nothing matches, so callers must check
		/// before iterating.
		/// </summary>
		public static XmlNodeList getElementsByTagName(XmlDocument element, string elementName)
		{
			if(hasElement(element, elementName))
			{
				return element.GetElementsByTagName(elementName);
			}
			
			return null;
		}

		public static bool hasAttribute (XmlNode element, string attributeName)
		{
			return element.Attributes[attributeName] != null;
		}

		/// <summary>
		/// With parameters and a '{' in the value, the text goes through
		/// replaceStringWithParameters. Parameters that are not a Dictionary&lt;string, string&gt;
		/// become null through the as cast, so the value then comes back unchanged.
		/// </summary>
		public static string getAttribute (XmlNode element, string attributeName, object parameters = null)
		{
			if(parameters != null)
			{
				string stringWithParameters = element.Attributes[attributeName].Value;
				
				if(stringWithParameters.IndexOf(PARAMETER_PREFIX) >= 0)
				{
					return replaceStringWithParameters(stringWithParameters, parameters as Dictionary<string, string>);
				}
			}
			if (hasAttribute(element, attributeName))
			{
				return element.Attributes[attributeName].Value;
			}
			return null;
		}
		
		/// <summary>
		/// Each key starts two characters after '{' and ends before the next '}' found from the
		/// current position, so 'a{xkey}b' with key mapped to 'V' gives 'aVb'. A key missing from
		/// the dictionary throws KeyNotFoundException.
		/// </summary>
		public static string replaceStringWithParameters(string srcString, Dictionary<string, string> parameters = null)
		{
			if(parameters == null)
			{
				return srcString;
			}
			
			string resultString = string.Empty;
			
			int index = 0;
			while(true)
			{
				int paramaterPrefixCheck = srcString.IndexOf(PARAMETER_PREFIX, index);
				if(paramaterPrefixCheck >= 0)
				{
					int paramaterPostfixCheck = srcString.IndexOf(PARAMETER_POSTFIX, index);
					resultString += srcString.Substring(index, paramaterPrefixCheck - index);
					string parameterKey = srcString.Substring(paramaterPrefixCheck + 2, paramaterPostfixCheck - (paramaterPrefixCheck + 2));
					resultString += parameters[parameterKey];
					index = paramaterPostfixCheck + 1;
					
					// A placeholder ending the string returns the result built so far, keeping any
					// text before it.
					if(paramaterPostfixCheck == srcString.Length-1)
					{
						return resultString;
					}
				}
				else
				{
					break;
				}
			}
			
			resultString += srcString.Substring(index);
			return resultString;
		}

		public static string parseStringAttribute (XmlNode element, string attributeName, string defaultValue = null)
		{
			if (hasAttribute(element, attributeName))
			{
				return getAttribute(element, attributeName);
			}
			return defaultValue;
		}

		/// <summary>
		/// int.Parse throws FormatException when present text is not an integer; only an absent
		/// attribute yields defaultValue.
		/// </summary>
		public static int parseIntAttribute(XmlNode element, string attributeName, int defaultValue = 0)
		{
			if (hasAttribute(element, attributeName))
			{
				return int.Parse(getAttribute(element, attributeName));
			}
			return defaultValue;
		}
		
		/// <summary>
		/// Returns the inner text of the first element with that name anywhere in the document, or
		/// an empty string when none exists.
		/// </summary>
		public static string parseStringElement (XmlDocument xml, string name)
		{
			var stringNodes = xml.GetElementsByTagName(name);
			foreach (XmlNode ele in stringNodes)
			{
				return ele.InnerText;
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Same rules as parseIntAttribute, and a negative value throws OverflowException.
		/// </summary>
		public static uint parseUintAttribute(XmlNode element, string attributeName, uint defaultValue = 0)
		{
			if (hasAttribute(element, attributeName))
			{
				return uint.Parse(getAttribute(element, attributeName));
			}
			return defaultValue;
		}

		public static bool parseBooleanAttribute(XmlNode element, string attributeName, bool defaultValue = false)
		{
			if (hasAttribute(element, attributeName))
			{
				return BooleanUtils.isTrue(parseStringAttribute(element, attributeName), true);
			}
			return defaultValue;
		}

		/// <summary>
		/// Uses the invariant culture, so '1.5' reads as 1.5 in any locale; an attribute holding
		/// 'NaN' also falls back to defaultValue.
		/// </summary>
		public static float parseNumberAttribute(XmlNode element, string attributeName, float defaultValue = 0)
		{
			float value = Single.NaN;
			if (hasAttribute(element, attributeName))
			{
				value = float.Parse(getAttribute(element, attributeName), CultureInfo.InvariantCulture);
			}
			//If the value is still NaN, assign the default value
			if (Single.IsNaN(value))
			{
				value = defaultValue;
			}
			return value;
		}

		public static DateTime parseUTCDateAttribute(XmlNode element, string attributeName)
		{
			string dateString = parseStringAttribute(element, attributeName);
			if(!string.IsNullOrEmpty(dateString))
			{
				if(dateString.Length >= 11)
				{
					// Longer values keep only their first ten characters, the year-month-day part,
					// which is then split on '-' into year, month and day.
					dateString = dateString.Substring(0,10);
				}
				
				string[] stringComps = dateString.Split('-');
				DateTime date = new DateTime(int.Parse(stringComps[0]), int.Parse(stringComps[1]), int.Parse(stringComps[2]));
				return date;
			}
			
			//If the string is empty return the minimum value
			return DateTime.MinValue;
		}
		
		/// <summary>
		/// Returns null when the attribute is absent, but an empty list when it holds only commas
		/// or spaces.
		/// </summary>
		public static List<string> parseCommaSeparatedAttribute(XmlNode element, string name)
		{
			if (hasAttribute(element, name))
				return StringUtilsPlus.splitAndTrim(parseStringAttribute(element, name), ',');
			
			return null;
		}

		/// <summary>
		/// Keys each child by its local name and walks the child's own nodes, with the last one
		/// deciding: one that has children turns the child into a nested Hashtable, otherwise
		/// parseValue converts the child's text. For a root holding b with text 5 and c holding d
		/// with text x, the result is b → 5 and c → a Hashtable with d → 'x'. A later child with
		/// the same name overwrites an earlier one, and an empty child adds no entry.
		/// </summary>
		public static Hashtable parseChildrenNamesAndValues(XmlNode element, Hashtable parameters = null, string hashtableName = "")
		{
			Hashtable result = new Hashtable();
			
			XmlNodeList	childList = element.ChildNodes;

			int childCount = childList.Count;
			string	localName;
			for(int i = 0; i < childCount; i++)
			{
				localName = childList[i].LocalName;
				
				foreach (XmlNode childNode in childList[i].ChildNodes)
				{
					if(childNode.HasChildNodes)
					{
						result[localName] = parseChildrenNamesAndValues(childList[i], parameters, hashtableName);
					}
					else
					{
						result[localName] = parseValue(childList[i], parameters, hashtableName);
					}
				}
			}
			
			return result;
		}

		public static object parseValue(XmlNode element, Hashtable parameters = null, string hashtableName = "")
		{
			string trimmedString = element.InnerText.Trim();
			int intCast;
			float floatCast;
			
			// Text such as '{cfg.speed}' with hashtableName 'cfg' loses its braces and everything
			// up to the last '.', then 'speed' is looked up in parameters; the string form of the
			// value found is parsed like any other text.
			if(parameters != null && !string.IsNullOrEmpty(hashtableName) && trimmedString.Contains("{") && trimmedString.Contains("}") && trimmedString.Contains(hashtableName) && trimmedString.Contains("."))
			{
				trimmedString = trimmedString.Trim('{', '}');
				// remove prefix
				trimmedString = trimmedString.Substring(trimmedString.LastIndexOf(".")+1);
				trimmedString = parameters[trimmedString].ToString();
			}
			
			// Checks run in a fixed order, so '0xFF' becomes uint 255 and '12' an int. Unlike
			// parseNumberAttribute, the float check uses the current culture, and only text that
			// fails every numeric parse can become a bool or stay a string.
			if (trimmedString == string.Empty)
			{
				return trimmedString;
			}
			else if (trimmedString.StartsWith("0x"))
			{
				return uint.Parse(trimmedString.Substring(2), NumberStyles.HexNumber);
			}
			else if (int.TryParse(trimmedString, out intCast))
			{
				return intCast;
			}
			else if (float.TryParse(trimmedString, out floatCast))
			{
				return float.Parse(trimmedString);
			}
			else if (BooleanUtils.isTrue(trimmedString))
			{
				return true;
			}
			else if (BooleanUtils.isFalse(trimmedString))
			{
				return false;
			}
			else // must be a string
			{
				return trimmedString;
			}
		}
	}
}
