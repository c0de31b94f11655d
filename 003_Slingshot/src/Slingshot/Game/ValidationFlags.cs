namespace Slingshot.Game
{
	/// <summary>
	/// CurrencyVerifier type ids for deltas that are allowed to change diamonds.
	/// </summary>
	public static class ValidationFlags
	{
		public const int ALLOW_DIAMOND_CHANGES = CurrencyVerifier.VERIFY_TYPE_DIAMOND_DELTA;
	}
}
