using System;
using System.Collections.Generic;

using Slingshot.Core;

using UnityEngine;

namespace Slingshot.Game
{
	/**
	* BigNumberFormatter is able to participate in the formatting of 64 bit values into thousands, 
	* thousands with abbreviation, millions and billions.
	*
	* @see CurrencyService
	* @see currency_formatter
	* @see currency_formatter_cn
	* @see currency_formatter_kr
	* @see currency_formatter_ru
	* @see currency_formatter_tr
	*/
	public class BigNumberFormatter
	{
		private TextLocalizer _textLocalizer;

		public BigNumberFormatter()
		{
		}

		private TextLocalizer textLocalizer
		{
			get
			{
				if(_textLocalizer == null)
					_textLocalizer = TextLocalizer.current;

				return _textLocalizer;
			}
		}

		/**
		 * Format a incredibly large number for display using language parameter sets as formatting strings.
		 *
		 * @param bigNumber the incredibly large number you wish to format for display
		 * @return a formatted number that is pleasing to the user
		 */
		public string format(UInt64 bigNumber)
		{
			// Integer division drops the remainder, so 2,999,999,999 shows as 2 billions.
			// Mathf.Floor goes through float, which can round very large counts.
			UInt64 bigNumberTest = bigNumber / 1000000000;
			
			if(bigNumberTest >= 1)
			{
				return textLocalizer.getTextWithNamedParameters("big_number_billions_abbr", new Dictionary<string, string>() { {"%billions%", Mathf.Floor(bigNumberTest).ToString()} });
			}
			
			bigNumberTest = bigNumber / 1000000;
			
			if(bigNumberTest >= 1)
			{
				return textLocalizer.getTextWithNamedParameters("big_number_millions_abbr", new Dictionary<string, string>() { {"%millions%", Mathf.Floor(bigNumberTest).ToString()} });
			}
			
			bigNumberTest = bigNumber / 1000;
			
			// Thousands are abbreviated only above 10 thousand: 10,999 gives 10 and is shown in
			// full, while 11,000 shows as 11 thousands.
			if(bigNumberTest > 10)
			{
				return textLocalizer.getTextWithNamedParameters("big_number_thousands_abbr", new Dictionary<string, string>() { {"%thousands%", Mathf.Floor(bigNumberTest).ToString()} });				
			}
			
			return textLocalizer.getTextForNumber(bigNumber);
		}
	}
}
