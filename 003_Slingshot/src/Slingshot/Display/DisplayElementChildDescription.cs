/*
 * Builds the read-only description of one placed child of a display element from a FlatBuffers
 * Child, a FlatBuffers Frame or an XML node. Each path copies the 2D affine transform and reads
 * parameter groups keyed by their mutex. The "blendMode", "alignment" and "sizeAllocation" groups
 * set the blend mode and anchor. The translation is then scaled by global display factors, and the
 * scaled matrix is split into rotation in degrees and scale. The alignment flag must be settled
 * before that scaling, because it picks which pair of global factors applies.
 */
using System.Xml;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class DisplayElementChildDescription : ReferenceDescription, IDisplayChildDescription
    {
        //From Flatbuffers
        private string _name;
        /// <summary>
        /// Groups in first-seen order, one per mutex; backs index-based lookup and stays in step
        /// with _paramsGroupByMutex.
        /// </summary>
        private List<IInstanceParamsGroup> _paramsGroups;
        /// <summary>
        /// Holds the first group seen for each mutex; later groups with the same mutex are not
        /// stored.
        /// </summary>
        private Dictionary<string, InstanceParamsGroup> _paramsGroupByMutex;
        protected Matrix _transform;
        
        //Derived
        protected float _rotation;
        protected float _scaleX;
        protected float _scaleY;
        /// <summary>
        /// Anchor defaults to (0, 1); alignment params replace it, and a full width allocation
        /// centers it horizontally.
        /// </summary>
        protected float _anchorX;
        protected float _anchorY;
        private float _alpha;
        /// <summary>
        /// Stays empty unless a "blendMode" params group is present.
        /// </summary>
        public string _textureBlendMode;
        private bool _visible;
        /// <summary>
        /// Set by an "alignment" params group; selects the position-scale factors instead of the
        /// aspect ratios when the translation is scaled.
        /// </summary>
        private bool _isAligned;

        /// <summary>
        /// Sets defaults first, then copies transform, params, color alpha and visibility, then
        /// scales and decomposes. Optional sub-tables (transform, color, visible) are null-checked,
        /// so a missing one keeps its default, such as alpha 1 and visible true.
        /// </summary>
        public DisplayElementChildDescription(Slingshot.LayoutData.Child child) : base(child)
        {
            _alpha = 1.0f;
            _visible = true;
            _anchorX = 0.0f;
            _anchorY = 1.0f;
            _textureBlendMode = string.Empty;
            _name = child._name;

            // The new Matrix is left as constructed when the child has no transform table.
            _transform = new Matrix();
            if (child._transform != null)
            {
                _transform.a = child._transform._a;
                _transform.b = child._transform._b;
                _transform.c = child._transform._c;
                _transform.d = child._transform._d;
                _transform.tx = child._transform._x;
                _transform.ty = child._transform._y;
            }
            
            _paramsGroupByMutex = new Dictionary<string, InstanceParamsGroup>();
            _paramsGroups = new List<IInstanceParamsGroup>();
            
            // One accessor object is passed to Get_params and reassigned on each pass instead of
            // allocating one per element.
            Slingshot.LayoutData.Params tmpParams = new Slingshot.LayoutData.Params();
            for(int i = 0; i < child._paramsLength; ++i)
            {
                tmpParams = child.Get_params(tmpParams, i);
                
                InstanceParamsGroup group = new InstanceParamsGroup(tmpParams);
                
                // The switch runs for every group, including one whose mutex is already stored, so
                // a repeated group still overwrites anchors or blend mode even though it is not
                // kept. Groups apply in order: an "alignment" group after a "sizeAllocation" group
                // replaces the 0.5 horizontal anchor.
                switch(group.mutex)
                {
                    case "blendMode":
                        _textureBlendMode = group.getParam("blendMode", null).ToString();
                        break;
                    case "alignment":
                        _isAligned = true;
                        _anchorX = group.getFloatParam("layoutHAlignment", 0.0f);
                        // The vertical anchor is flipped: a vertical alignment of 0 gives anchorY
                        // 1, 0.5 gives 0.5, and 1 gives 0.
                        _anchorY = 1.0f - group.getFloatParam("layoutVAlignment", 0.0f);
                        break;
                    case "sizeAllocation":
                        float widthAllocation = group.getFloatParam("widthAllocation", 0.0f);
                        // Exact float comparison: only a stored value of exactly 1.0 centers the
                        // anchor; 0.999 leaves anchorX unchanged.
                        if(widthAllocation == 1.0f)
                        {
                            _anchorX = 0.5f;
                        }
                        break;
                }   

                // The first group for each mutex wins; this check also keeps Dictionary.Add from
                // throwing on a duplicate key.
                if(!hasParamsGroupForMutex(group.mutex))
                {
                    _paramsGroups.Add((IInstanceParamsGroup)(group));
                    _paramsGroupByMutex.Add(group.mutex, group);
                }
            }

            if(child._color != null)
            {
                _alpha = child._color._alpha;
            }

            if(child._visible != null)
            {
                _visible = child._visible._value;
            }

            // Runs after the params loop because _isAligned is only known once every group has
            // been read. Example: with horizontalPositionScale 2, an aligned child at tx 10 ends
            // at tx 20, while an unaligned one is scaled by widthAspectRatio instead.
            if(_isAligned)
            {     
                _transform.tx *= Display.DisplayGlobalContext.horizontalPositionScale;
                _transform.ty *= Display.DisplayGlobalContext.verticalPositionScale;
            }
            else
            {
                _transform.tx *= Display.DisplayGlobalContext.widthAspectRatio;
                _transform.ty *= Display.DisplayGlobalContext.heightAspectRatio;
            }

            // 57.29578 is 180/π, so the result is converted from radians to degrees, and the minus
            // sign reverses the rotation direction. The scaling above changes only tx and ty, so
            // it has no effect on the rotation or scale read from a, b, c and d.
            _rotation = -MathUtils.getRotationFromTransform(_transform) * 57.29578f;
            _scaleX = MathUtils.getScaleXFromTransform(_transform);
            _scaleY = MathUtils.getScaleYFromTransform(_transform);
        }
        /// <summary>
        /// A frame carries only a transform here: no params are read, so the group collections stay
        /// empty and the blend mode, anchor and alignment keep their defaults.
        /// </summary>
        public DisplayElementChildDescription(Slingshot.LayoutData.Frame frame) : base(frame)
        {
            _anchorX = 0.0f;
            _anchorY = 1.0f;
            _textureBlendMode = string.Empty;

            _transform = new Matrix();
            if (frame._transform != null)
            {
                _transform.a = frame._transform._a;
                _transform.b = frame._transform._b;
                _transform.c = frame._transform._c;
                _transform.d = frame._transform._d;
                _transform.tx = frame._transform._x;
                _transform.ty = frame._transform._y;
            }
            
            // _isAligned is never set on this path, so positions are scaled by the aspect ratios.
            if(_isAligned)
            {
                _transform.tx *= Display.DisplayGlobalContext.horizontalPositionScale;
                _transform.ty *= Display.DisplayGlobalContext.verticalPositionScale;
            }
            else
            {
                _transform.tx *= Display.DisplayGlobalContext.widthAspectRatio;
                _transform.ty *= Display.DisplayGlobalContext.heightAspectRatio;
            }
            
            _paramsGroupByMutex = new Dictionary<string, InstanceParamsGroup>();
            _paramsGroups = new List<IInstanceParamsGroup>();

            _rotation = -MathUtils.getRotationFromTransform(_transform) * 57.29578f;
            _scaleX = MathUtils.getScaleXFromTransform(_transform);
            _scaleY = MathUtils.getScaleYFromTransform(_transform);
        }
        /// <summary>
        /// Sets the anchor and blend-mode defaults and creates the mutex map before initFromXml.
        /// That method fills the map and may overwrite those defaults.
        /// </summary>
        public DisplayElementChildDescription(XmlNode xml) : base(xml)
        {
            _paramsGroupByMutex = new Dictionary<string, InstanceParamsGroup>();
            _anchorX = 0.0f;
            _anchorY = 1.0f;
            _textureBlendMode = string.Empty;

            initFromXml(xml);
        }
        
        /// <summary>
        /// Reads name, alpha, visibility, params and transform in that order; params come before
        /// the transform so _isAligned is known when the translation is scaled.
        /// </summary>
        private void initFromXml(XmlNode xml)
        {
            _name = XMLParseUtils.parseStringAttribute(xml, "name", null);

            XmlNode color = xml["color"];
            // Alpha defaults to 1 when the color element is absent, and also when its alpha
            // attribute is absent; visibility defaults to true in the same way.
            _alpha = color != null ? XMLParseUtils.parseNumberAttribute(color, "alpha", 1.0f) : 1.0f;
            
            XmlNode visible = xml["visible"];
            _visible = visible != null ? XMLParseUtils.parseBooleanAttribute(visible, "value", true) : true;

            _paramsGroups = new List<IInstanceParamsGroup>();            

            if(xml["params"] != null)
            {
                // The node's outer XML is reparsed into a standalone document, and every "params"
                // element anywhere beneath it is collected, not only direct children.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml.OuterXml);
                XmlNodeList paramsGroups = doc.GetElementsByTagName("params");
                foreach(XmlNode paramsGroupXML in paramsGroups)
                {
                    var group = new InstanceParamsGroup(paramsGroupXML);
                    
                    // The mutex handling matches the FlatBuffers path, but values arrive as
                    // objects and are converted through ToString and float.Parse.
                    if(group.mutex == "blendMode")
                    {
                        _textureBlendMode = group.getParam("blendMode", null).ToString();
                    }
                    else if(group.mutex == "alignment")
                    {
                        _isAligned = true;
                        _anchorX = float.Parse(group.getParam("layoutHAlignment", 0).ToString());
                        _anchorY = 1.0f - float.Parse(group.getParam("layoutVAlignment", 0).ToString()); //1 - vAlign.
                    }
                    else if(group.mutex == "sizeAllocation")
                    {
                        float widthAllocation = float.Parse(group.getParam("widthAllocation", 0).ToString());
                        if(widthAllocation == 1.0f)
                        {
                            _anchorX = 0.5f;
                        }
                    }
                    
                    if(!hasParamsGroupForMutex(group.mutex))
                    {
                        _paramsGroups.Add((IInstanceParamsGroup)(group));
                        _paramsGroupByMutex.Add(group.mutex, group);
                    }
                }
            }

            _transform = new Matrix();
            if(xml["transform"] != null)
            {
                XmlNode transform = xml["transform"];
                // TryParse with the invariant culture reads "." as the decimal separator whatever
                // the device locale; a value it cannot parse leaves that component at 0.
                float.TryParse(transform.Attributes["a"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.a);
                float.TryParse(transform.Attributes["b"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.b);
                float.TryParse(transform.Attributes["c"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.c);
                float.TryParse(transform.Attributes["d"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.d);
                float.TryParse(transform.Attributes["x"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.tx);
                float.TryParse(transform.Attributes["y"].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _transform.ty);

                // On this path scaling only happens when a transform element exists; without one,
                // the default Matrix is decomposed unscaled.
                if(_isAligned)
                {     
                    _transform.tx *= Display.DisplayGlobalContext.horizontalPositionScale;
                    _transform.ty *= Display.DisplayGlobalContext.verticalPositionScale;
                }
                else
                {
                    _transform.tx *= Display.DisplayGlobalContext.widthAspectRatio;
                    _transform.ty *= Display.DisplayGlobalContext.heightAspectRatio;
                }
            }

            _rotation = -MathUtils.getRotationFromTransform(_transform) * 57.29578f;
            _scaleX = MathUtils.getScaleXFromTransform(_transform);
            _scaleY = MathUtils.getScaleYFromTransform(_transform);
        }

        #region IDisplayChildDescription implementations
        
        public string name
        {
            get
            {
                return _name;
            }
        }

        public Matrix transform
        {
            get
            {
                return _transform;
            }
        }

        public float rotation
        {
            get
            {
                return _rotation;
            }
        }

        public float scaleX
        {
            get
            {
                return _scaleX;
            }
        }

        public float scaleY
        {
            get
            {
                return _scaleY;
            }
        }

        public float anchorX
        {
            get
            {
                return _anchorX;
            }
        }

        public float anchorY
        {
            get
            {
                return _anchorY;
            }
        }

        public float alpha
        {
            get
            {
                return _alpha;
            }
        }

        public bool visible
        {
            get
            {
                return _visible;
            }
        }

        /// <summary>
        /// The constructors use this to skip duplicate mutexes, and getParamsGroupForMutex uses it
        /// so the dictionary indexer never sees a missing key.
        /// </summary>
        public bool hasParamsGroupForMutex(string mutex)
        {
            return _paramsGroupByMutex.ContainsKey(mutex);
        }

        /// <summary>
        /// Returns null rather than throwing when no group has this mutex.
        /// </summary>
        public IInstanceParamsGroup getParamsGroupForMutex(string mutex)
        {
            if(!hasParamsGroupForMutex(mutex))
            {
                return null;
            }

            return (IInstanceParamsGroup)(_paramsGroupByMutex[mutex]);
        }

        /// <summary>
        /// Negative or past-the-end indices return null; valid indices follow the order in which
        /// groups were first seen.
        /// </summary>
        public IInstanceParamsGroup getParamsGroupByIndex(int index)
        {
            if(index >= 0 && index < _paramsGroups.Count)
            {
                return _paramsGroups[index];
            }
            
            return null;
        }

        public int getParamsGroupCount()
        {
            return _paramsGroups.Count;
        }

        #endregion

        public string textureBlendMode
        {
            get
            {
                return _textureBlendMode;
            }
        }

        // Explicit Interface Implementation
        string IReferenceDescription.reference 
        { 
            get 
            { 
                // Returns the value held by the ReferenceDescription base, for both interface
                // members.
                return base.reference; 
            } 
        }

        string IReferenceDescription.library 
        { 
            get 
            { 
                return base.library; 
            } 
        }
    }
}
