using System.Collections.Generic;

namespace Slingshot.Core
{
	/// <summary>
	/// Looks up localized strings by id in the current language.
	/// </summary>
	public interface ITextLocalizer
	{
		string getText(string id, params string[] args);
		string getTextWithNamedParameters(string id, Dictionary<string, string> parameters);
		List<string> getTextIds(string rootId);
	}
}
