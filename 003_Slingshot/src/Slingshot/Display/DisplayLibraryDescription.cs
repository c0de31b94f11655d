/*
 * Loads a named library of display element descriptions from FlatBuffers or XML into one
 * dictionary keyed by element name. Each element is built by the description class for its kind,
 * stamped with the library name and committed, and a name already present keeps its first
 * description. After every element is loaded, each container resolves its states' tween references
 * against this library, which is why that step runs last. getDescriptionByReference then serves
 * lookups by name.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.LayoutData;

namespace Slingshot.Display
{
    /// <summary>
    /// Element kind names; they match the XML tags initFromXml accepts, although that method spells
    /// the same strings inline.
    /// </summary>
    public class DisplayLibraryDescriptionKeys
    {
        public const string CONTAINER = "container"; 
        public const string IMAGE = "image"; 
        public const string FLIPBOOK = "flipbook"; 
        public const string TEXTFIELD = "textField"; 
        public const string PARTICLE = "particle";
        public const string FONT = "font";
        public const string TWEEN = "tween";
    }
    
    public class DisplayLibraryDescription : IDisplayLibraryDescription
    {
        private string _name;

        /// <summary>
        /// One namespace for all element kinds: a tween and an image with the same name cannot both
        /// be stored, and the first one loaded is kept.
        /// </summary>
        private Dictionary<string, ILibraryElementDescription> _descriptionsBystringReference;

        /// <summary>
        /// Does nothing; the dictionary is only created by initFromFlatBuffers or initFromXml, so
        /// numDescriptions reports 0 until one of them runs and lookups must wait for it.
        /// </summary>
        public DisplayLibraryDescription()
        {

        }

        /// <summary>
        /// Loads kinds in a fixed order (containers, flipbooks, fonts, images, particles, text
        /// fields, tweens), and that order decides which description wins when names collide across
        /// kinds. Calling it again replaces the dictionary.
        /// </summary>
        public void initFromFlatBuffers(Slingshot.LayoutData.Library library)
        {
            List<DisplayElementContainerDescription> containers = null;
            _name = library._name;
            _descriptionsBystringReference = new Dictionary<string, ILibraryElementDescription>();
            
            containers = loadContainers(library);
            loadFlipbooks(library);
            loadFonts(library);
            loadImages(library);
            loadParticles(library);
            loadTextFields(library);
            loadTweens(library);
            
            //Must load containers first because we need to check what tweens are used in each container.
            for(int i = 0; i < containers.Count; ++i)
            {
                // Runs after loadTweens, since each state looks its tweens up through
                // getDescriptionByReference on this library.
                containers[i].populateChildTweensFromLibrary(this);
            }
        }

        /// <summary>
        /// Returns every new container description, including any whose name was already taken and
        /// so was not committed, so the caller can resolve their tweens afterwards.
        /// </summary>
        private List<DisplayElementContainerDescription> loadContainers(Slingshot.LayoutData.Library library)
        {
            // Each loader reuses one FlatBuffers accessor across all indices.
            Slingshot.LayoutData.Container container = new Slingshot.LayoutData.Container();
            List<DisplayElementContainerDescription> ret = new List<DisplayElementContainerDescription>();
            for(int i = 0; i < library._containerLength; ++i)
            {
                container = library.Get_container(container, i);
                DisplayElementContainerDescription containerLibDescription = new DisplayElementContainerDescription(container);
                             
                commitDescription(containerLibDescription);
                ret.Add(containerLibDescription);
            }
            
            return ret;
        }

        private void loadFlipbooks(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.Flipbook flipBook = new Slingshot.LayoutData.Flipbook();
            for(int i = 0; i < library._flipbookLength; ++i)
            {
                flipBook = library.Get_flipbook(flipBook, i);
                FlipbookElementDescription flipbookLibDescription = new FlipbookElementDescription(flipBook);
                commitDescription(flipbookLibDescription);
            }
        }

        private void loadFonts(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.Font font = new Slingshot.LayoutData.Font();
            // Skips building a second description for a repeated font name; commitDescription
            // would also drop it, but only after construction.
            HashSet<string> cachedFonts = new HashSet<string>();
            for(int i = 0; i < library._fontLength; ++i)
            {
                font = library.Get_font(font, i);
                
                if(!cachedFonts.Contains(font._name))
                {
                    FontElementDescription fontLibDescription = new FontElementDescription(font);

                    commitDescription(fontLibDescription);
                    cachedFonts.Add(font._name);
                }
            }
        }

        private void loadImages(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.Image image = new Slingshot.LayoutData.Image();
            for(int i = 0; i < library._imageLength; ++i)
            {
                image = library.Get_image(image, i);
                ImageDisplayElementDescription imageElementLibDescription = new ImageDisplayElementDescription(image);
                commitDescription(imageElementLibDescription);
            }
        }

        private void loadParticles(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.Particle particle = new Slingshot.LayoutData.Particle();
            for(int i = 0; i < library._particleLength; ++i)
            {
                particle = library.Get_particle(particle, i);
                commitDescription(new ParticleDisplayElementDescription(particle));
            }
        }

        private void loadTextFields(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.TextField textField = new Slingshot.LayoutData.TextField();
            for(int i = 0; i < library._textFieldLength; ++i)
            {
                textField = library.Get_textField(textField, i);                  
                TextFieldDisplayElementDescription textElementLibDescription = new TextFieldDisplayElementDescription(textField);                
                commitDescription(textElementLibDescription);
            }            
        }

        private void loadTweens(Slingshot.LayoutData.Library library)
        {
            Slingshot.LayoutData.Tween tween = new Slingshot.LayoutData.Tween();
            for(int i = 0; i < library._tweenLength; ++i)
            {
                tween = library.Get_tween(tween, i);
                TweenAnimationDescription tweenLibDescription = new TweenAnimationDescription(tween);
                commitDescription(tweenLibDescription);
            }
        }
        
        /// <summary>
        /// Stamps the library name before the duplicate check, so even a discarded description
        /// carries it. The first description for a name wins, and later ones are dropped without
        /// any log.
        /// </summary>
        private void commitDescription(LibraryElementDescription libDesc)
        {
            libDesc.library = _name;

            if(_descriptionsBystringReference.ContainsKey(libDesc.name))
            {
                return;
            }

            _descriptionsBystringReference.Add(libDesc.name, libDesc);
        }

        #region IDisplayLibraryDescription implementation
        
        public void initFromXml(XmlNode xml)
        {
            // Only debug builds check for a null node; they log an error and return.
            if(BuildGlobalProperties.isDebug && xml == null)
            {
                Logger.LogError(LogGroups.Gameplay, "xml node passed to initFromXml can not be null.");
                return;
            }
            
            // Descends into the first direct child named "library" if there is one; otherwise the
            // given node itself is treated as the library element.
            for(int i = 0; i < xml.ChildNodes.Count; ++i)
            {
                if(xml.ChildNodes[i].Name.Equals("library"))
                {
                    xml = xml.ChildNodes[i];
                    break;
                }
            }
            
            // A missing name attribute leaves the library name empty.
            XmlAttribute nameXML = xml.Attributes != null ? xml.Attributes["name"] : null;
            _name = nameXML != null ? nameXML.Value : string.Empty;

            _descriptionsBystringReference = new Dictionary<string, ILibraryElementDescription>();

            XmlNodeList nodes = xml.ChildNodes; 
            XmlNode node;
            List<IDisplayElementContainerDescription> containers = new List<IDisplayElementContainerDescription>();
            for(int i = 0; i < nodes.Count; i++)
            {
                node = nodes[i];
                // Child nodes with other names are ignored.
                if("container" == node.Name ||
                   "tween" == node.Name ||
                   "image" == node.Name ||
                   "textField" == node.Name ||
                   "flipbook" == node.Name ||
                   "font" == node.Name ||
                   "particle" == node.Name)
                {
                    // The name attribute is read directly, so each recognized element needs one.
                    // Only the first element with a given name is kept, and later ones are not
                    // even constructed.
                    string reference = node.Attributes["name"].Value;
                    if(!_descriptionsBystringReference.ContainsKey(reference))
                    {
                        LibraryElementDescription libDescription = null;
                        if(node.Name == "tween")
                        {
                            libDescription = new TweenAnimationDescription(node);
                        }
                        else if(node.Name == "container")
                        {
                            libDescription = new DisplayElementContainerDescription(node);
                        }
                        else if(node.Name == "image")
                        {
                            libDescription = new ImageDisplayElementDescription(node);
                        }
                        else if(node.Name == "textField")
                        {
                            libDescription = new TextFieldDisplayElementDescription(node);
                        }
                        else if(node.Name == "flipbook")
                        {
                            libDescription = new FlipbookElementDescription(node);
                        }
                        else if(node.Name == "font")
                        {
                            libDescription = new FontElementDescription(node);
                        }
                        else if(node.Name == "particle")
                        {
                            libDescription = new ParticleDisplayElementDescription(node);
                        }
                        
                        if(libDescription == null)
                        {
                            libDescription = new LibraryElementDescription(node);
                        }
                        
                        // The name property returns the _name read above.
                        libDescription.library = name;
                        
                        if(libDescription is IDisplayElementContainerDescription)
                        {
                            containers.Add((IDisplayElementContainerDescription)(libDescription));
                        }
                        
                        _descriptionsBystringReference[libDescription.name] = (ILibraryElementDescription)(libDescription);
                    }
                }
            }

            // Resolution waits until every node has been read, so a container can reference a
            // tween that appears after it in the XML.
            for(int i = 0; i < containers.Count; i++)
            {
                containers[i].populateChildTweensFromLibrary(this);
            }
        }

        /// <summary>
        /// Returns null for an unknown reference.
        /// </summary>
        public ILibraryElementDescription getDescriptionByReference(string reference)
        {
            if(_descriptionsBystringReference.ContainsKey(reference))
            {
                return _descriptionsBystringReference[reference];
            }
            
            return null;
        }

        public string name
        {
            get
            {
                return _name;
            }
        }
        
        /// <summary>
        /// Counts distinct names, since duplicates are never stored.
        /// </summary>
        public int numDescriptions
        {
            get
            {
                return (_descriptionsBystringReference == null ? 0 : _descriptionsBystringReference.Keys.Count);
            }
        }
        
        #endregion
    }
}
