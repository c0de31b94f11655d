/*
 * Converts hex colours, given as a packed uint or as text, into Unity Color values whose channels
 * are scaled to the 0–1 range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Slingshot.Core
{
    public class ColorUtils
    {
        /// <summary>
        /// Reads red, green and blue from bits 16–23, 8–15 and 0–7; a top byte is dropped and alpha
        /// stays fully opaque. For example, 0xFF8000 gives r=1, g≈0.502, b=0.
        /// </summary>
        public static Color HexToColor(uint hex)
        {
            return new Color(
                (float)((hex >> 16) & 0xFF) / 255,
                (float)((hex >> 8) & 0xFF) / 255,
                (float)(hex & 0xFF) / 255);
        }

        public static Color HexToColor(string aStr)
        {
            // Null or empty input returns this opaque black.
            Color change = new Color(0f, 0f, 0f);

            if (!string.IsNullOrEmpty(aStr))
            {
                List<string> values = new List<string>(4);

                // Cuts the text into two-character pairs, so "0xFF8000" becomes 0x, FF, 80, 00.
                for (int i = 0; i < aStr.Length; i += 2)
                {
                    values.Add(aStr.Substring(i, 2));
                }

                // Drops a leading 0x pair so that the next three pairs are red, green and blue.
                if (values[0].Equals("0x"))
                {
                    values.RemoveAt(0);
                }

                int red = 0;
                int green = 0;
                int blue = 0;
                int alpha = 255; // set this as the default since the conversion will fail if this is missing

                // A pair that fails to parse sets its channel to 0, because TryParse writes 0 on
                // failure.
                Int32.TryParse(values[0], NumberStyles.AllowHexSpecifier, null, out red);
                Int32.TryParse(values[1], NumberStyles.AllowHexSpecifier, null, out green);
                Int32.TryParse(values[2], NumberStyles.AllowHexSpecifier, null, out blue);

                // A fourth pair, when present, supplies alpha and replaces the default of 255.
                if (values.Count > 3)
                {
                    Int32.TryParse(values[3], NumberStyles.AllowHexSpecifier, null, out alpha);
                }

                change.r = (float)red / 255f;
                change.g = (float)green / 255f;
                change.b = (float)blue / 255f;
                change.a = (float)alpha / 255f;
            }

            return change;
        }
    }
}
