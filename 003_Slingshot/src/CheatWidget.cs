/// <summary>
/// How a cheat row is shown in the cheat menu (CheatUI): a line of text, one button, two buttons or a slider.
/// </summary>
public enum CheatWidget
{
	TEXT,
	SINGLE_BUTTON,
	DOUBLE_BUTTON,
	SLIDER
}
