/*
 * Records a library element's name and a type string. Each constructor takes a different binary
 * layout record and fixes the type to a matching literal, while the XML constructor uses the
 * element's tag name as the type. The library name is set only through its property, never by a
 * constructor.
 */
using Slingshot.LayoutData;
using System.Xml;

namespace Slingshot.Display
{
    public class LibraryElementDescription : ILibraryElementDescription
    {
        private string _name;
        private string _type;
        private string _library;
        
        public LibraryElementDescription(Container container)
        {
            _name = container._name;
            _type = "container";
        }
        
        public LibraryElementDescription(Flipbook flipbook)
        {
            _name = flipbook._name;
            _type = "flipbook";
        }
        
        public LibraryElementDescription(Font font)
        {
            _name = font._name;
            _type = "font";
        }
        
        public LibraryElementDescription(Image image)
        {
            _name = image._name;
            _type = "image";
        }
        
        public LibraryElementDescription(Particle particle)
        {
            _name = particle._name;
            _type = "particle";
        }
        
        public LibraryElementDescription(TextField textField)
        {
            _name = textField._name;
            _type = "textField";
        }
        
        public LibraryElementDescription(Tween tween)
        {
            _name = tween._name;
            _type = "tween";
        }
        
        /// <summary>
        /// No type is set for a State, so type returns null for these.
        /// </summary>
        public LibraryElementDescription(State state)
        {
            _name = state._name;
        }

		/// <summary>
		/// The XML name attribute is required. The type is the element's tag name, so it matches
		/// the binary literals only when the tags use the same spelling.
		/// </summary>
		public LibraryElementDescription(XmlNode xml)
		{
            _name = xml.Attributes["name"].Value;
            _type = xml.Name;
		}
        
        public string name
        {
            get
            {
                return _name;
            }
        }
        
        public string type
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// No constructor assigns the library, so it reads null until a caller sets it.
        /// </summary>
        public string library
        {
            get
            {
                return _library;
            }
            set
            {
                _library = value;
            }

        }
    }
}
