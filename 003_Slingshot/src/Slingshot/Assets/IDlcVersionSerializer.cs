namespace Slingshot.Assets
{
	public interface IDlcVersionSerializer
	{
		/// <summary>
		/// Takes the whole JSON document as one string and builds a DlcVersion from it.
		/// </summary>
		DlcVersion deserialize(string json);
	}
}
