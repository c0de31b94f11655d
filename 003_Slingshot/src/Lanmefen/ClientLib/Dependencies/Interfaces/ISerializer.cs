namespace Lanmefen.ClientLib.Dependencies.Interfaces
{
	/// <summary>
	/// Turns objects into strings and back; ContentType names the format written.
	/// </summary>
	public interface ISerializer
	{
		T Deserialize<T>( string serialized );
		string Serialize<T>( T data );
		string ContentType();
	}
}
