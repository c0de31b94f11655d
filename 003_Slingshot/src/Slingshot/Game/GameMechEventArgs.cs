namespace Slingshot.Game
{
	/// <summary>
	/// Game-mechanic event arguments; CaptureMethod names how a currency total was captured and is
	/// passed to CurrencyVerifier as the type id of the total being checked.
	/// </summary>
	public class GameMechEventArgs
	{
		public enum CaptureMethod
		{
			Payout = CurrencyVerifier.VERIFY_TYPE_COIN_TOTAL,
			DiamondPayout = CurrencyVerifier.VERIFY_TYPE_DIAMOND_TOTAL
		}
	}
}
