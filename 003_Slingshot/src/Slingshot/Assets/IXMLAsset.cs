namespace Slingshot.Assets
{
	/// <summary>
	/// An asset holding an XML document.
	/// </summary>
	public interface IXMLAsset : IAsset
	{
		System.Xml.XmlNode getXml();
	}
}
