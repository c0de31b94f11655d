/*
 * Pairs a library element description with the description of one placed instance of it. The
 * element description is fixed at construction, while the instance description starts null and is
 * assigned later through its setter.
 */
namespace Slingshot.Display
{
    public class DisplayElementDescriptionAndInstanceDescriptionPair : IDisplayElementDescriptionAndInstanceDescriptionPair
    {
        private IDisplayElementDescription _description;
        private IDisplayChildDescription _instanceDescription;
        
        public DisplayElementDescriptionAndInstanceDescriptionPair(IDisplayElementDescription description)
        {
            _description = description;
        }
        
        #region IDisplayElementDescriptionAndInstanceDescriptionPair implementation
        
        public IDisplayElementDescription description
        {
            get
            {
                return _description;
            }
        }
        
        /// <summary>
        /// Writable, so the instance can be attached after the pair is created.
        /// </summary>
        public IDisplayChildDescription instanceDescription
        {
            get
            {
                return _instanceDescription;
            }
            set
            {
                _instanceDescription = value;
            }
        }
        
        #endregion
    }
}
