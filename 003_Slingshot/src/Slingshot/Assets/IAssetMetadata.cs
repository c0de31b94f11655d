using System;

namespace Slingshot.Assets
{
	/// <summary>
	/// The key/value pairs of one [Asset(...)] attribute on a target member.
	/// </summary>
	public interface IAssetMetadata
	{
		string name { get; }
		bool hasKey(string key);
		string getValueForKey(string key);
		string getValidatedValueForKey(string key);
		IAssetReference getAssetReference(object target);
		Type getClassForType(string type);
	}
}
