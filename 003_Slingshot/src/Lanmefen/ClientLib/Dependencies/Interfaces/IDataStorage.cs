namespace Lanmefen.ClientLib.Dependencies.Interfaces
{
	/// <summary>
	/// Keeps strings under keys.
	/// </summary>
	public interface IDataStorage
	{
		string Load( string key );
		void Save( string key, string data );
		void Delete( string key );
	}
}
