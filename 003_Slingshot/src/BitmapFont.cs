/// <summary>
/// Takes a texture and an optional XML document.
/// </summary>
public class BitmapFont
{
    public BitmapFont(UnityEngine.Texture texture, System.Xml.XmlDocument _xml = null)
    {
    }
}
