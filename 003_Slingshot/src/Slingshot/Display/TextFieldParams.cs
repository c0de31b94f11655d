/*
 * String keys for text field params: vertical alignment and single-line mode.
 */
namespace Slingshot.Display
{
	public class TextFieldParams
	{
		public const string VERTICAL_ALIGNMENT = "verticalAlignment";
		public const string SINGLE_LINE = "singleLine";
	}
}
