/*
 * Splits an event string into a name followed by comma-separated arguments and converts the
 * arguments into typed values. Parse takes the name from the leading letters and digits. It then
 * calls ParseArg repeatedly with a shared cursor, and each call consumes one argument and its
 * trailing comma. Quoted arguments stay strings, while unquoted ones go through ConvertArg to
 * become an int, float or bool. Malformed input raises ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanmefen.Util {

public class EventArgsParser {

  /// <summary>
  /// Int is tried before float so "3" stays an int, and float before bool. Only a value that fits
  /// neither number becomes a bool. float.TryParse uses the invariant culture's decimal separator.
  /// </summary>
  private static object ConvertArg(string argStr) {
    int i;

    if (int.TryParse(argStr, out i)) {
      return i;
    }

    float f;
    if (float.TryParse(argStr, NumberStyles.Float | NumberStyles.AllowThousands,
        CultureInfo.InvariantCulture, out f)) {
      return f;
    }

    bool b;
    if (bool.TryParse(argStr, out b)) {
      return b;
    }

    // Unquoted text such as abc matches none of the three types, so bare words are rejected rather
    // than kept as strings.
    throw new ArgumentException(string.Format(
        "Error while parsing event argument '{0}': format unrecognized", argStr));
  }

  /// <summary>
  /// Returns null only when nothing but whitespace remains. This is how Parse knows the list is
  /// over, and curPos is left after the argument and its comma.
  /// </summary>
  private static object ParseArg(string eventStr, ref int curPos) {
    Lanmefen.Util.StringParseExtensions.StrPrs.Skip(eventStr, ref curPos, char.IsWhiteSpace);
    if (curPos == eventStr.Length) {
      return null;
    }
    object obj1;
    if (Lanmefen.Util.StringParseExtensions.StrPrs.SkipOne(eventStr, ref curPos, delegate(char c) {
      return c == '"';
    })) {
      // Quoted text runs to the next quote with no escape handling, so "a,b" keeps its comma.
      int startIndex = curPos;
      Lanmefen.Util.StringParseExtensions.StrPrs.Skip(eventStr, ref curPos,
          delegate(char c) {
        return (c != '"');
      });
      if (curPos == eventStr.Length) {
        throw new ArgumentException(
          string.Format("Error while parsing event argument form '{0}': mismatched quotation marks",
              eventStr));
      }
      obj1 = Lanmefen.Util.StringParseExtensions.StrPrs.SubstringRange(eventStr, startIndex, curPos);
      // Skips the closing quote and any whitespace after it, so the comma check below sees the
      // separator.
      curPos = Lanmefen.Util.StringParseExtensions.StrPrs.Skip(eventStr, curPos + 1, char.IsWhiteSpace);
    } else {
      int argStart = curPos;
      Lanmefen.Util.StringParseExtensions.StrPrs.Skip(eventStr, ref curPos, delegate(char c) {
        return (c != ',');
      });
      // Trims trailing whitespace, so in "Ev 12 ,3" the argument text is "12" rather than "12 ".
      int endIndex = Lanmefen.Util.StringParseExtensions.StrPrs.SkipRevEnd(eventStr, curPos, char.IsWhiteSpace);
      // For "Ev 1,,2", the second argument starts on a comma, so argStart equals endIndex.
      if (argStart >= endIndex) {
        throw new ArgumentException(
            string.Format("Error while parsing event argument form '{0}': empty arguments are not allowed",
                eventStr));
      }
      obj1 = ConvertArg(Lanmefen.Util.StringParseExtensions.StrPrs.SubstringRange(eventStr, argStart, endIndex));
    }
    // Unquoted arguments stop at a comma or the end, so this mainly rejects text after a closing
    // quote, such as "a"b.
    if (curPos != eventStr.Length) {
      if (!Lanmefen.Util.StringParseExtensions.StrPrs.SkipOne(eventStr, ref curPos, delegate(char c) {
        return c == ',';
      })) {
        throw new ArgumentException(
          string.Format("Error while parsing event argument form '{0}': comma expected", eventStr));
      }
    }
    return obj1;
  }

  public static void Parse(string eventStr, out string eventName, out object[] args) {
    int num = Lanmefen.Util.StringParseExtensions.StrPrs.Skip(eventStr, 0, char.IsWhiteSpace);
    eventName = Lanmefen.Util.StringParseExtensions.StrPrs.SubstringRange(eventStr, ref num,
        Lanmefen.Util.StringParseExtensions.StrPrs.Skip(char.IsLetterOrDigit));
    if (Lanmefen.Util.StringParseExtensions.StrPrs.IsEmpty(eventName)) {
      throw new ArgumentException(string.Format("Error while parsing event name form '{0}'",
          eventStr));
    }
    object obj2 = ParseArg(eventStr, ref num);
    // When the name has no arguments, args is null rather than an empty array.
    if (obj2 == null) {
      args = null;
    } else {
      List<object> list = new List<object>();
      // For example, Hit 3, 2.5, true, "x" yields the name Hit and the args 3, 2.5f, true and "x".
      do {
        list.Add(obj2);
        obj2 = ParseArg(eventStr, ref num);
      } while (obj2 != null);
      args = list.ToArray();
    }
  }

}

}
