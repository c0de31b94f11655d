namespace Lanmefen.ClientLib.Dependencies.Interfaces
{
	/// <summary>
	/// Keeps typed objects under keys, through a serializer and a storage.
	/// </summary>
	public interface IDataAccess
	{
		T Load<T>( string key );
		void Save<T>( string key, T data );
		void Delete<T>( string key );
	}
}
