namespace Slingshot.Assets
{
	/// <summary>
	/// Names an element of a layout library, and optionally the pack that holds the library.
	/// </summary>
	public interface IAssetReference
	{
		string library { get; }
		string name { get; }
		string pack { get; }
		bool equals(IAssetReference anotherReference);
	}
}
