/*
 * Three picker outcomes: stay, advance or whammy.
 */
namespace Slingshot.Game
{
	public enum PickerResultType
	{
		STAY,
		ADVANCE,
		WHAMMY
	}
}
