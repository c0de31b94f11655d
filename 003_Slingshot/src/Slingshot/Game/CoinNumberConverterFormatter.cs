using System.Linq;
using Slingshot.Core;

namespace Slingshot.Game
{
	/// <summary>
	/// Converts from a number of "Coins" which is actually service metatededed by 100 to having two decimal places
	/// </summary>
	public class CoinNumberConverterFormatter
	{
		private const int FRACTION_DIGITS = 2;
		private const string CHINESE_TRADITIONAL = "zh-Hant";
		private const string CHINESE_TRADITIONAL_FOR_CULTUREINFO = "zh-TW";

		private NumberFormatter _numberFormatter;
		private bool _forceTrailingZeros = false;

		/// <summary>
		/// The "en-US" default is replaced at once by the system locale. zh-Hant is mapped to
		/// zh-TW, a culture name that CultureInfo accepts.
		/// </summary>
		public CoinNumberConverterFormatter( bool trailingZeroValue = false )
		{
			string localeString = "en-US"; // this is the parent locale
			localeString = LocaleProvider.GetSystemLocale().getString();
			if( localeString == CHINESE_TRADITIONAL ) { localeString = CHINESE_TRADITIONAL_FOR_CULTUREINFO; }

			_numberFormatter = new NumberFormatter(localeString) ;
			_numberFormatter.fractionalDigits = FRACTION_DIGITS;
			_numberFormatter.trailingZeros = trailingZeroValue;

			// Fraction digits follow trailingZeroValue, so without trailing zeros the whole value
			// is shown as an integer.
			fractions = trailingZeroValue;
			leadingZero = true;

			// Side effect: the shared text localizer switches to this formatter's number format.
			TextLocalizer.current.numberFormatInfo = _numberFormatter.numberFormatInfo;
		}

		public bool leadingZero
		{
			set {	_numberFormatter.leadingZero= value;	}
		}

		public bool trailingZeros
		{
			set {	_numberFormatter.trailingZeros = value;	}
		}

		public bool fractions
		{
			set {	if( value )
				{
					_numberFormatter.fractionalDigits = FRACTION_DIGITS;
				}
				else
				{
					_numberFormatter.fractionalDigits = 0;
				}
			 }
		}
		/// <summary>
		/// Converts from a number of "Coins" which is actually service metatededed by 100 to having two decimal places
		/// </summary>
		public string format(double number)
		{
			// Values are stored in hundredths; 12345 is formatted as 123.45 before the fraction
			// settings apply.
			return _numberFormatter.format( number / 100 );
		}
	}
}
