namespace Slingshot.Assets
{
	public interface IDlcIndexSerializer
	{
		/// <summary>
		/// Takes the whole JSON document as one string, so it must be fully read before parsing.
		/// </summary>
		DlcIndex deserialize(string json);
	}
}
