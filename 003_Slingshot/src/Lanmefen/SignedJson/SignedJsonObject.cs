namespace Lanmefen.SignedJson
{
	/// <summary>
	/// A JSON document and the signature that came with it.
	/// </summary>
	public class SignedJsonObject
	{
		public string Signature { get; set; }
		public string Content { get; set; }
	}
}
