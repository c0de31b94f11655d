/*
 * Minimal contract for objects that carry an unsigned integer weight.
 */
namespace Slingshot.Game
{
	public interface WeightedObject
	{
		uint weight { get; }
	}
}
