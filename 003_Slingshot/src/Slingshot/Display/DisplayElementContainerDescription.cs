/*
 * Describes a display container: its placed children and its named display states, built from
 * FlatBuffers or XML. Children are wrapped as container-child descriptions, and states are kept
 * both in order and by name. Once the whole library is loaded, populateChildTweensFromLibrary lets
 * each state resolve its tween references against it, so that call must come after tweens exist.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Slingshot.Display
{
    public class DisplayElementContainerDescription : DisplayElementDescription, IDisplayElementContainerDescription
    {
        /// <summary>
        /// Stays null when the source has no children section.
        /// </summary>
        private IDisplayElementContainerChildDescription[] _children;
        
        private Dictionary<string, IDisplayStateDescription> _displayStatesByName;
        /// <summary>
        /// Null when the source has no states section; populateChildTweensFromLibrary checks for
        /// this.
        /// </summary>
        private IDisplayStateDescription[] _displayStates;

        public DisplayElementContainerDescription(Slingshot.LayoutData.Container container) : base(container)
        {
            if(container._children != null)
            {
                // One FlatBuffers accessor is reused for every index.
                Slingshot.LayoutData.Child child = new Slingshot.LayoutData.Child();
                _children = new IDisplayElementContainerChildDescription[container._children._childLength];

                for(int i = 0; i < _children.Length; ++i)
                {
                    _children[i] = new DisplayElementContainerChildDescription(container._children.Get_child(child, i));
                }

                // Reverses the FlatBuffers order after loading, so children[0] is the last child
                // in the buffer; the XML constructor keeps document order.
                Array.Reverse(_children);
            }
                
            _displayStatesByName = new Dictionary<string, IDisplayStateDescription>();
            
            if(container._states != null)
            {
                Slingshot.LayoutData.State state = new Slingshot.LayoutData.State();
                _displayStates = new IDisplayStateDescription[container._states._stateLength];
                
                for(int i = 0; i < _displayStates.Length; ++i)
                {
                    _displayStates[i] = new DisplayStateDescription(container._states.Get_state(state, i));
                    // Dictionary.Add throws when two states share a name, so state names must be
                    // unique within a container.
                    _displayStatesByName.Add(_displayStates[i].name, _displayStates[i]);
                }
            }
        }

        public DisplayElementContainerDescription(XmlNode xml) : base(xml)
        {
            XmlNode childrenXml = xml["children"];
            if(childrenXml != null)
            {
                // Each child node of the children element becomes a child description, in document
                // order.
                XmlNodeList children = childrenXml.ChildNodes;
                _children = new IDisplayElementContainerChildDescription[children.Count];
                for(int i = 0; i < children.Count; i++)
                {
                    _children[i] = new DisplayElementContainerChildDescription(children[i]);
                }
            }
            
            _displayStatesByName = new Dictionary<string, IDisplayStateDescription>();
            
            XmlNode statesXml = xml["states"];
            if(statesXml != null)
            {
                // Collects "state" elements at any depth beneath the states element.
                XmlNodeList states = (statesXml as XmlElement).GetElementsByTagName("state");
                
                _displayStates = new IDisplayStateDescription[states.Count];
                
                for(int i = 0; i < states.Count; ++i)
                {
                    DisplayStateDescription statesDesc = new DisplayStateDescription(states[i]);
                    _displayStatesByName.Add(statesDesc.name, statesDesc);
                    
                    _displayStates[i] = statesDesc;
                }
            }
        }

        #region IDisplayElementContainerDescription implementation
        
        public IDisplayElementContainerChildDescription[] children
        {
            get
            {
                return _children;
            }
        }

        /// <summary>
        /// Returns null instead of throwing for an unknown name.
        /// </summary>
        public IDisplayStateDescription getDisplayStateDescriptionByName(string name)
        {
            if(_displayStatesByName.ContainsKey(name))
            {
                IDisplayStateDescription ret = (IDisplayStateDescription)(_displayStatesByName[name]);
                return ret;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing for a container without states; otherwise each state maps its tween
        /// references to tween descriptions found in the library.
        /// </summary>
        public void populateChildTweensFromLibrary(IDisplayLibraryDescription library)
        {
            if(_displayStates == null)
            {
                return;
            }

            for(int i = 0; i < _displayStates.Length; ++i)
            {
                _displayStates[i].populateTweenAnimationsFromLibrary(library);
            }
        }

        #endregion
    }
}
