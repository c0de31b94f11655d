/*
 * Describes an anchor display element, built from XML entirely by the container description base.
 */
using System.Xml;
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Display
{
	public class AnchorDisplayElementDescription: DisplayElementContainerDescription, IAnchorDisplayElementDescription
	{
		public AnchorDisplayElementDescription( XmlNode xml ) : base( xml )
		{
		}
	}
}
