namespace Slingshot.Assets
{
	/// <summary>
	/// Declares no members; implementers share only the type itself.
	/// </summary>
	public interface IResourceLoader
	{
	}
}
