namespace Slingshot.Assets
{
	/// <summary>
	/// Builds the instance for one metadata entry of a target.
	/// </summary>
	public interface IInstanceBuilder
	{
		void build();
		void instanceSet();
		object instance { get; }
		IAssetMetadata metadata { get; }
	}
}
