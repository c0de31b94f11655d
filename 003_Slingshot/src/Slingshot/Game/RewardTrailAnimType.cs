/*
 * Two reward trail animation kinds, one for coins, one for diamonds.
 */
namespace Slingshot.Game
{
	public enum RewardTrailAnimType
	{
		COINS,
		DIAMONDS
	}
}
