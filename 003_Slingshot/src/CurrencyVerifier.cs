/*
 * Clamps currency amounts into allowed ranges before the game uses them, and reports the first bad
 * value of each kind as an analytics event. ValidateCurrencyDelta handles signed changes.
 * ValidateCoinsTotal and ValidateDiamondsTotal handle balances, which fall back to the previous
 * balance when the new value fails the number check. All three share static once-only flags. After
 * an event of a given kind has been submitted, later bad values are still corrected but are no
 * longer reported for the rest of the process.
 */
using System.Collections.Generic;
using Slingshot.Game;
using Lanmefen.Logging;

public class CurrencyVerifier
{ 		
	//This is a casino. Max out at 999,999,999,999,999 coins.
	public const double MAX_CURRENCY = 999999999999999.0;
	public const long MAX_CURRENCY_DIAMONDS = 999999999999999;

	/// <summary>
	/// Type ids pick a block of three names in _verifyTypes; callers pass them as typeId to the
	/// Validate methods.
	/// </summary>
	public const int VERIFY_TYPE_COIN_DELTA = 0;
	public const int VERIFY_TYPE_DIAMOND_DELTA = 1;
	public const int VERIFY_TYPE_PICKER_DELTA = 2;
	public const int VERIFY_TYPE_COIN_TOTAL = 3;
	public const int VERIFY_TYPE_DIAMOND_TOTAL = 4;

	/// <summary>
	/// Offsets within one type's block of names; ANALYTIC_TYPES_SIZE is the block length used as
	/// the stride.
	/// </summary>
	public const int ANALYTIC_TYPES_TOO_NEGATIVE = 0;
	public const int ANALYTIC_TYPES_TOO_POSITIVE = 1;
	public const int ANALYTIC_TYPES_NAN = 2;
	public const int ANALYTIC_TYPES_SIZE = 3;

	/// <summary>
	/// Five blocks of three names, indexed by typeId * 3 + offset: diamond delta (1) with NaN (2)
	/// gives index 5, error_diamond_nan_. The delta names end in an underscore because
	/// ValidateCurrencyDelta appends errorId; the total names are used as they stand.
	/// </summary>
	private static List<string> _verifyTypes = new List<string>(){
								"error_coin_too_negative_", 
								"error_coin_too_positive_", 
								"error_coin_nan_", 
								"error_diamond_too_negative_", 
								"error_diamond_too_positive_", 
								"error_diamond_nan_", 
								"error_picker_too_negative_",
								"error_picker_too_positive_", 
								"error_picker_nan_", 
								"error_coin_total_too_negative", 
								"error_coin_total_too_positive", 
								"error_coin_total_nan", 
								"error_diamond_total_too_negative", 
								"error_diamond_total_too_positive", 
								"error_diamond_total_nan"
								};

	/// <summary>
	/// Once-only guards, set when an event is submitted and never cleared here. The delta guards
	/// are shared by every delta type and the total guards by both coin and diamond totals, so a
	/// coin total report suppresses a later diamond total report of the same kind.
	/// </summary>
	private static bool mbAnalyticsNegativeDeltaSent = false;
	private static bool mbAnalyticsPositiveDeltaSent = false;
	private static bool mbAnalyticsNaNDeltaSent = false;
	private static bool mbAnalyticsNegativeTotalSent = false;
	private static bool mbAnalyticsPositiveTotalSent = false;
	private static bool mbAnalyticsNaNTotalSent = false;

	/// <summary>
	/// Replaces a value that fails the number check with 0, then clamps it to the range
	/// -MAX_CURRENCY to MAX_CURRENCY: 2e15 returns 999999999999999 and -2e15 returns its negative.
	/// With no analytics instance the value is still corrected, but nothing is recorded and the
	/// guard stays unset.
	/// </summary>
	public static double ValidateCurrencyDelta(double num, int typeId, int errorId)
	{
		AnalyticsService analytics = AnalyticsService.instance;

		if(isNaNOfTypeDouble(num)){
			if( analytics != null && mbAnalyticsNaNDeltaSent == false){
				mbAnalyticsNaNDeltaSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_NAN] + errorId, new List<string>{"timestamp"});
			}
			// A delta that fails the check becomes a change of 0.
			num = 0;
		}
		if(num > MAX_CURRENCY)
		{
			if( analytics != null && mbAnalyticsPositiveDeltaSent == false){
				mbAnalyticsPositiveDeltaSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_POSITIVE] + errorId, new List<string>{"timestamp"}); 
			}
			num = MAX_CURRENCY;
		}
		if(num < -MAX_CURRENCY)
		{
			if( analytics != null && mbAnalyticsNegativeDeltaSent == false){
				mbAnalyticsNegativeDeltaSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_NEGATIVE] + errorId, new List<string>{"timestamp"}); 
			}
			num = -MAX_CURRENCY;
		}
		return num;
	}

	/// <summary>
	/// Diamond balances: a value that fails the number check is replaced by previous, or by 0 when
	/// previous fails too, and is then capped at MAX_CURRENCY_DIAMONDS. Unlike deltas, the event
	/// name gets no errorId suffix.
	/// </summary>
	public static ulong ValidateDiamondsTotal(ulong num, ulong previous, int typeId)
	{
		AnalyticsService analytics = AnalyticsService.instance;

		if(isNaNOfTypeULong(num)){
			if( analytics != null && mbAnalyticsNaNTotalSent == false){
				mbAnalyticsNaNTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_NAN], new List<string>{"timestamp"});
			}
			if(isNaNOfTypeULong(previous)){
				num = 0;
			}else{
			    num = previous;
			}

		}
		if(num > MAX_CURRENCY_DIAMONDS)
		{
			if( analytics != null && mbAnalyticsPositiveTotalSent == false){
				mbAnalyticsPositiveTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_POSITIVE], new List<string>{"timestamp"}); 
			}
			num = MAX_CURRENCY_DIAMONDS;
		}
		if(num < 0)
		{
			if( analytics != null && mbAnalyticsNegativeTotalSent == false){
				mbAnalyticsNegativeTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_NEGATIVE], new List<string>{"timestamp"}); 
			}
			num = 0;
		}
		return num;
	}
	
	/// <summary>
	/// Coin balances: a value that fails the number check falls back to previous, or to 0, and the
	/// result is then clamped to 0..MAX_CURRENCY. NaN with previous 500 returns 500, -20 returns 0,
	/// and 1e16 returns MAX_CURRENCY.
	/// </summary>
	public static double ValidateCoinsTotal(double num, double previous, int typeId)
	{
		AnalyticsService analytics = AnalyticsService.instance;
		
		if(isNaNOfTypeDouble(num)){
			if( analytics != null && mbAnalyticsNaNTotalSent == false){
				mbAnalyticsNaNTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_NAN], new List<string>{"timestamp"});
			}
			if(isNaNOfTypeDouble(previous)){
				num = 0;
			}else{
				num = previous;
			}
		}
		if(num > MAX_CURRENCY)
		{
			if( analytics != null && mbAnalyticsPositiveTotalSent == false){
				mbAnalyticsPositiveTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_POSITIVE], new List<string>{"timestamp"}); 
			}
			num = MAX_CURRENCY;
		}
		if(num < 0)
		{
			if( analytics != null && mbAnalyticsNegativeTotalSent == false){
				mbAnalyticsNegativeTotalSent = true;
				analytics.submitEventWithAutoParameters(_verifyTypes[typeId * ANALYTIC_TYPES_SIZE + ANALYTIC_TYPES_TOO_NEGATIVE], new List<string>{"timestamp"}); 
			}
			num = 0;
		}
		return num;
	}
	
	/// <summary>
	/// Returns true when the decimal text of num does not parse back as a long.
	/// </summary>
	private static bool isNaNOfTypeLong(long num)
	{
		long result;
		bool value = long.TryParse(num.ToString(), out result);
		return !value;
	}

	private static bool isNaNOfTypeULong(ulong num)
	{
		ulong result;
		bool value = ulong.TryParse(num.ToString(), out result);
		return !value;
	}

	/// <summary>
	/// Round-trips num through its current-culture text and returns true when that text does not
	/// parse back, or when num is NaN. This catches NaN even if its text parses.
	/// </summary>
	private static bool isNaNOfTypeDouble(double num)
	{
		double result;
		bool value = double.TryParse(num.ToString(), out result);
		return !value || double.IsNaN(num);
	}
}
