/*
 * Value type bundling two die results and a diamond cost.
 */
namespace Slingshot.Game
{
	public struct SendFreeSpinDiceRollData
	{
		public uint dieResult1;
		public uint dieResult2;
		public uint diamondCost;
	}
}
