namespace Slingshot.Assets
{
	/// <summary>
	/// A plain data holder. signature through extra lengths follow the header above, while
	/// filePosition, assetName and extension are not header fields.
	/// </summary>
	public class FileAssetPackEntry
	{
		/*
		http://www.pkware.com/documents/casestudies/APPNOTE.TXT
		Local file header:

		  local file header signature     4 bytes  (0x04034b50)
		  version needed to extract       2 bytes
		  general purpose bit flag        2 bytes
		  compression method              2 bytes
		  last mod file time              2 bytes
		  last mod file date              2 bytes
		  crc-32                          4 bytes
		  compressed size                 4 bytes
		  uncompressed size               4 bytes
		  file name length                2 bytes
		  extra field length              2 bytes

		  file name (variable size)
		  extra field (variable size)
		*/
		public uint signature;
		public string fileName;
		public uint compSize;
		public uint uncompSize;
		public uint compMethod;
		public uint filePosition;
		public string assetName;
		public string extension;
		public uint CRC;
		public uint version;
		public uint flag;
		public uint dataDescriptorLength;
	}
}
