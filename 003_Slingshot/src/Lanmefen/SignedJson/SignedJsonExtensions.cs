namespace Lanmefen.SignedJson
{
	public static class SignedJsonExtensions
	{
		/// <summary>
		/// Reads the layout SignedJsonSerializer writes: the signature on the first line, the content after it.
		/// An empty or null string holds nothing and gives null.
		/// </summary>
		public static SignedJsonObject ExtractSignedJson(this string serialized)
		{
			if (string.IsNullOrEmpty(serialized))
				return null;

			int iLineEnd = serialized.IndexOf('\n');
			if (iLineEnd < 0)
				return new SignedJsonObject { Signature = serialized, Content = string.Empty };

			return new SignedJsonObject { Signature = serialized.Substring(0, iLineEnd).TrimEnd('\r'), Content = serialized.Substring(iLineEnd + 1) };
		}
	}
}
