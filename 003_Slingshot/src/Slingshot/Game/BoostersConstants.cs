/*
 * Holds the name of the asset pack that contains the booster card graphics.
 */
namespace Slingshot.Game
{
	public class BoostersConstants
	{
		public const string BOOSTERSPACK_PACK_NAME = "globlePowerup";
	}
}
