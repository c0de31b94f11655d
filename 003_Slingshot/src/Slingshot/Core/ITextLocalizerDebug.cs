namespace Slingshot.Core
{
	/// <summary>
	/// The debug side of the text localizer, given out by getDebugInterface.
	/// </summary>
	public interface ITextLocalizerDebug
	{
		void setTextIDDebugMode(bool debugMode);
		bool debugValidate(string currentLanguage);
	}
}
