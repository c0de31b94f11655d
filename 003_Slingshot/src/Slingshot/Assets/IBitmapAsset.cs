namespace Slingshot.Assets
{
	/// <summary>
	/// Declares no members; it works only as a type to test or constrain against.
	/// </summary>
	public interface IBitmapAsset
	{
	}
}
