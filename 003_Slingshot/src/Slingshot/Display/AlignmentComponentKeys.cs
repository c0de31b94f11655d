/*
 * Holds the string keys for horizontal and vertical layout alignment settings.
 */
namespace Slingshot.Display
{
	public class AlignmentComponentKeys
	{
		public const string HORIZONTAL_ALIGNMENT = "layoutHAlignment", VERTICAL_ALIGNMENT = "layoutVAlignment";
	}
}
