/*
 * Adds the child's translation as x and y, read from the transform after the base constructor has
 * scaled it by the global position or aspect-ratio factors; every constructor simply forwards to
 * the base.
 */
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class DisplayElementContainerChildDescription : DisplayElementChildDescription, IDisplayElementContainerChildDescription
    {
        public DisplayElementContainerChildDescription(Slingshot.LayoutData.Child child) : base(child)
        {

        }

        public DisplayElementContainerChildDescription(Slingshot.LayoutData.Frame frame) : base(frame)
        {
            
        }

        public DisplayElementContainerChildDescription(XmlNode xml) : base(xml)
        {

        }

        public float x
        {
            get
            {
                return _transform.tx;
            }
        }

        public float y
        {
            get
            {
                return _transform.ty;
            }
        }

        /// <summary>
        /// Satisfies the container-child interface's transform member with the base class's matrix.
        /// </summary>
        Matrix IDisplayElementContainerChildDescription.transform
        {
            get
            {
                return base.transform;
            }
        }
    }
}
