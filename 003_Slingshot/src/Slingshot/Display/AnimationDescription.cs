/*
 * Describes an animation library element, built either from a tween or from an XML node.
 */
using System.Xml;
using Slingshot.Assets;
using Slingshot.LayoutData;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class AnimationDescription: LibraryElementDescription, IAnimationDescription
	{
		public string playVox;
		
		public AnimationDescription( Tween tween ) : base(tween)
		{
			
		}

		public AnimationDescription( XmlNode xml ) : base( xml )
		{
			// Only the XML constructor reads playVox; the tween constructor leaves it null.
			playVox = XMLParseUtils.parseStringAttribute( xml, "playVox" );
		}
	}
}
