/*
 * Extension helpers for hand-written string scanning with integer cursors. Forward methods take
 * the index of the next unread character. Reverse methods take an exclusive end index and test the
 * character just before it. Value-returning forms give the new index, while ref forms move the
 * caller's cursor and report how much was skipped. A SkipDlg built by Skip(predicate) lets
 * SubstringRange cut out a token and move past it. For "  ab  " with char.IsWhiteSpace, Skip from
 * 0 gives 2, SkipRevEnd from 6 gives 4, and SubstringRange(2, 4) gives "ab".
 */
using System;
using System.Linq;

namespace Lanmefen.Util.StringParseExtensions
{
	static class StrPrs
	{
		//---------------------------------------------------------------------
		public static int Skip( this string str, int startIdx, Predicate<char> predicate )
		{
			// startIdx must lie within 0..str.Length, since the loop stops only when it equals
			// Length or a character fails the predicate.
			for ( ; startIdx != str.Length && predicate( str[ startIdx ] );
				startIdx++ )
				;
			return startIdx;
		}
		//---------------------------------------------------------------------
		public static int SkipOne( this string str, int startIdx, Predicate<char> predicate )
		{
			if ( startIdx != str.Length && predicate( str[ startIdx ] ) )
				++startIdx;
			return startIdx;
		}
		//---------------------------------------------------------------------
		public static int SkipRevEnd( this string str, int endIdx, Predicate<char> predicate )
		{
			// endIdx is exclusive, so the character tested is str[endIdx - 1]; the loop stops at 0
			// when every character before endIdx matches.
			for ( ; endIdx > 0 && predicate( str[ endIdx - 1 ] );
				--endIdx )
				;
			return endIdx;
		}
		//---------------------------------------------------------------------
		public static int SkipOneRevEnd( this string str, int endIdx, Predicate<char> predicate )
		{
			if ( endIdx > 0 && predicate( str[ endIdx - 1 ] ) )
				--endIdx;
			return endIdx;
		}
		//---------------------------------------------------------------------
		public static int Skip( this string str, ref int startIdx, Predicate<char> predicate )
		{
			int newStartIdx = str.Skip( startIdx, predicate );
			// Reports the distance moved: skipping digits in "123x" from 0 sets startIdx to 3 and
			// returns 3.
			int countSkipped = newStartIdx - startIdx;
			startIdx = newStartIdx;
			return countSkipped;
		}
		//---------------------------------------------------------------------
		public static bool SkipOne( this string str, ref int startIdx, Predicate<char> predicate )
		{
			int newStartIdx = str.SkipOne( startIdx, predicate );
			int countSkipped = newStartIdx - startIdx;
			startIdx = newStartIdx;
			return countSkipped == 1;
		}
		//---------------------------------------------------------------------
		public static int SkipRevEnd( this string str, ref int endIdx, Predicate<char> predicate )
		{
			int newEndIdx = str.SkipRevEnd( endIdx, predicate );
			int countSkipped = endIdx - newEndIdx;
			endIdx = newEndIdx;
			return countSkipped;
		}
		//---------------------------------------------------------------------
		public static bool SkipOneRevEnd( this string str, ref int endIdx, Predicate<char> predicate )
		{
			int newEndIdx = str.SkipOneRevEnd( endIdx, predicate );
			int countSkipped = endIdx - newEndIdx;
			endIdx = newEndIdx;
			return countSkipped == 1;
		}
		//---------------------------------------------------------------------
		public static SkipDlg Skip( Predicate<char> predicate )
		{
			return delegate( string str, int startIdx )
				{
					return str.Skip( startIdx, predicate );
				};
		}
		//---------------------------------------------------------------------
		public static string SubstringRange( this string str, int startIdx, int endIdx )
		{
			return str.Substring( startIdx, endIdx - startIdx );
		}
		//---------------------------------------------------------------------
		public static string SubstringRange( this string str, ref int startIdx, int endIdx )
		{
			string substring = str.SubstringRange( startIdx, endIdx );
			startIdx = endIdx;
			return substring;
		}
		//---------------------------------------------------------------------
		public static string SubstringRange( this string str, ref int startIdx, SkipDlg skipDlg )
		{
			// The delegate finds the token end from the current cursor; for "123abc" at 0 with
			// Skip(char.IsDigit) this returns "123" and leaves startIdx at 3.
			return str.SubstringRange( ref startIdx, skipDlg( str, startIdx ) );
		}
		//---------------------------------------------------------------------
		public static bool IsEmpty( this string str )
		{
			return str.Length == 0;
		}
		//---------------------------------------------------------------------
		public delegate int SkipDlg( string str, int idx );
	}
}
