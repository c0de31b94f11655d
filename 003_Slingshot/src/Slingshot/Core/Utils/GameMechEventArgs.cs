using System;

namespace Slingshot.Core.Utils
{
	/// <summary>
	/// Arguments of a game mechanic event. CaptureMethod values are the CurrencyVerifier verify types
	/// the captured currency total is checked as.
	/// </summary>
	public class GameMechEventArgs : EventArgs
	{
		public enum CaptureMethod
		{
			Payout = CurrencyVerifier.VERIFY_TYPE_COIN_TOTAL,
			DiamondPayout = CurrencyVerifier.VERIFY_TYPE_DIAMOND_TOTAL
		}
	}
}
