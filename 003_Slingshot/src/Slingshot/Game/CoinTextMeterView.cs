/*
 * Formats a meter's numeric value as coin currency and wraps it in the prefix and suffix. It picks
 * one of two coin formatters by whether the whole-number value is a multiple of 100.
 */
using UnityEngine;
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;

namespace Slingshot.Game
{
	/*
		CoinTextMeterView
		A special view to display numbers that should be formatted like coins
		currency.
	*/
	public class CoinTextMeterView : TextMeterView
	{
		private CoinNumberConverterFormatter _numberFormatterNoTrailingZero;
		private CoinNumberConverterFormatter _numberFormatterTrailingZero;
		public bool isText = false;

		protected override void onInitialize()
		{
			base.onInitialize();
			// The formatters are created only here, so forceTrailingZeros and fractions need
			// onInitialize to have run first.
			_numberFormatterNoTrailingZero = new CoinNumberConverterFormatter(false);
			_numberFormatterTrailingZero = new CoinNumberConverterFormatter(true);
		}


		public void forceTrailingZeros(bool force)
		{
			_numberFormatterNoTrailingZero.trailingZeros = force;
			_numberFormatterTrailingZero.trailingZeros = force;
		}

		public bool fractions
		{
			set
			{
				_numberFormatterNoTrailingZero.fractions = value;
				_numberFormatterTrailingZero.fractions = value;
			}
		}

		protected override void updateText()
		{
			if(!isText)
			{
				// The cast drops any fraction before the test. For example 1200 uses the formatter
				// built with false, while 1250.7 becomes 1250 and uses the one built with true.
				if((long)currentValue % 100 == 0)
				{
					text = prefix + _numberFormatterNoTrailingZero.format(currentValue) + suffix;
				}
				else
				{
					text = prefix + _numberFormatterTrailingZero.format(currentValue) + suffix;
				}
			}
		}
	}
}
