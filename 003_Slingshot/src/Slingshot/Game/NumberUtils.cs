/*
 * Formats numbers for display: fractions become whole percentages, single digits get a leading
 * zero, and millisecond durations are split into counts stored under "days", "hours", "minutes"
 * and "seconds".
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class NumberUtils
	{
		public NumberUtils()
		{
		}
		
		public static uint toPercentage( float value )
		{
			if ( value < 0 || value > 1 ) return 0;
			
			float f = 0;
			// Round-tripping through the "F" format rounds to the culture's default decimals
			// before scaling, so 0.5 becomes "0.50" and then 50. If parsing fails, f stays 0.
			float.TryParse( value.ToString( "F" ), out f );
			return (uint)( f * 100 );
		}
		
		public static string toDoubleDigitsString( uint number )
		{
			if ( number > 9 ) return number.ToString();
			
			return "0" + number.ToString();
		}
		
		public static Dictionary<string, uint> getDaysHoursMinutesSecondsFromMilliseconds( ulong ms )
		{
			// Each unit wraps at the next one up: 90061000 ms gives 1 day, 1 hour, 1 minute and 1
			// second.
			ulong seconds = ms / 1000 % 60;
			ulong minutes = ms / 60000;
			ulong m = minutes % 60;
			ulong hours = minutes / 60;
			ulong h = hours % 24;
			ulong days = hours / 24;
			
			return new Dictionary<string, uint>()
			{ { "days", (uint)days }, { "hours", (uint)h }, { "minutes", (uint)m }, { "seconds", (uint)seconds } };
		}
		
		public static Dictionary<string, uint> getHoursMinutesSecondsFromMilliseconds( float ms )
		{
			float seconds = ms / 1000 % 60.0f;
			float minutes = ms / 60000.0f;
			float m = minutes % 60.0f;
			// Hours are not wrapped at 24, and the casts drop fractions: 5400000 ms gives 1 hour,
			// 30 minutes and 0 seconds.
			float hours = minutes / 60.0f;
			
			return new Dictionary<string, uint>() { { "hours", (uint)hours }, { "minutes", (uint)m }, { "seconds", (uint)seconds } };
		}
	}
}
