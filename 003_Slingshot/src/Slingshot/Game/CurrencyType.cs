namespace Slingshot.Game
{
	/// <summary>
	/// Currency ids passed to CurrencyVerifier as the error id appended to its analytics event names.
	/// </summary>
	public static class CurrencyType
	{
		public const int COINS = 0;
	}
}
