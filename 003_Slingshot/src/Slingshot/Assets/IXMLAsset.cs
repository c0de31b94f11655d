namespace Slingshot.Assets
{
	public interface IXMLAsset
	{
		System.Xml.XmlNode getXml();
	}
}
