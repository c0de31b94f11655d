/*
 * Formats numbers with a culture's separators, then trims zeros according to its own settings.
 * format renders the "N" pattern with the set fraction digits and strips leading zeros unless
 * leadingZero is set. Unless trailingZeros is set, it also strips trailing fraction zeros and a
 * bare separator, and it cuts any fraction left when no digits are asked for. With en-US and two
 * digits, 0.5 becomes "0.50", then ".50", then ".5". With the defaults, 0 becomes an empty string.
 */
namespace Slingshot.Game 
{
	public class NumberFormatter 
	{
		System.Globalization.CultureInfo _numberFormatter = null;
		System.Globalization.NumberFormatInfo _numberFormatInfo = null;
		bool _leadingZero = false;
		bool _trailingZeros = false;
		int _fractionDigits = 0;
		
		public NumberFormatter(string locale)
		{
			_numberFormatter = System.Globalization.CultureInfo.CreateSpecificCulture(locale);
			_numberFormatInfo = _numberFormatter.NumberFormat;
		}
		
		public string format(double number)
		{
			string formattedValue = number.ToString("N" + _fractionDigits, _numberFormatInfo);
			if(!_leadingZero)
			{
				formattedValue = formattedValue.TrimStart(new [] { '0' });	
			}
			
			char decSep = '.';
			// TryParse succeeds only for a one-character separator, which the Split and IndexOf
			// below rely on.
			char.TryParse(_numberFormatInfo.NumberDecimalSeparator, out decSep);
			
			if(!_trailingZeros && formattedValue.Contains(_numberFormatInfo.NumberDecimalSeparator))
			{
				string[] valueArray = formattedValue.Split(new [] { decSep });
				string normalPart = valueArray[0];
				string decimalPart = valueArray[1];
				decimalPart = decimalPart.TrimEnd(new [] { '0' });
				if(decimalPart.Length > 0)
				{
					formattedValue = normalPart + _numberFormatInfo.NumberDecimalSeparator + decimalPart;
				}
				else
				{
					formattedValue = normalPart;
				}
			}
			
			// When no fraction digits are requested, any remaining fraction is cut off here, so the result
			// is always a whole number.
			if(_fractionDigits == 0 && formattedValue.Contains(_numberFormatInfo.NumberDecimalSeparator))
			{
				formattedValue = formattedValue.Substring(0, formattedValue.IndexOf(decSep));
			}
			
			return formattedValue;
		}

		public bool leadingZero{	set{ _leadingZero = value; } }
		public bool trailingZeros{	set{ _trailingZeros = value; } }
		public int fractionalDigits{	set{ _fractionDigits = value; } }
		public System.Globalization.NumberFormatInfo numberFormatInfo{	get{ return _numberFormatInfo; } }
	}
}
