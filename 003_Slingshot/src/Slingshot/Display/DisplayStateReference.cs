/*
 * Describes a timed reference from a display state to a library element, aimed at a target name,
 * built from a FlatBuffers tween, particle or static reference, or from XML. Frame numbers become
 * seconds by dividing by the state's fps: start frame 30 at 60 fps gives a startTime of 0.5.
 */
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class DisplayStateReference : ReferenceDescription, IDisplayStateReference
    {
        private float _startTime;
        private float _duration;
        private string _target;
        private bool _offsetVisible;
        private float _fps;

        /// <summary>
        /// FlatBuffers references supply no duration or visibility flag here, so duration is 0 and
        /// offsetVisible is true.
        /// </summary>
        public DisplayStateReference(float fps, Slingshot.LayoutData.TweenRef tween) : base(tween)
        {
            _fps = fps;

            _target = tween._target;
            _startTime = tween._startFrame / fps;
            _duration = 0;
            _offsetVisible = true;
        }

        public DisplayStateReference(float fps, Slingshot.LayoutData.ParticleRef particle) : base(particle)
        {
            _fps = fps;
            
            _target = particle._target;
            _startTime = particle._startFrame / fps;
            _duration = 0;
            _offsetVisible = true;
        }

        public DisplayStateReference(float fps, Slingshot.LayoutData.StaticRef staticData) : base(staticData)
        {
            _fps = fps;
            
            _target = staticData._target;
            _startTime = staticData._startFrame / fps;
            _duration = 0;
            _offsetVisible = true;
        }

        /// <summary>
        /// Only the XML form reads a duration, also converted to seconds: duration 120 at 60 fps
        /// gives 2. Missing attributes give a start of 0, a duration of 0 and offsetVisible true.
        /// </summary>
        public DisplayStateReference(float fps, XmlNode xml) : base(xml)
        {
            _fps = fps;
            
            _target = XMLParseUtils.parseStringAttribute(xml, "target", null);
            _startTime = XMLParseUtils.parseNumberAttribute(xml, "startFrame", 0.0f) / _fps;
            _duration = XMLParseUtils.parseNumberAttribute(xml, "duration", 0.0f) / _fps;
            _offsetVisible = XMLParseUtils.parseBooleanAttribute(xml, "offsetVisible", true);
        }

        public float startTime
        {
            get
            {
                return _startTime;
            }
        }

        public float duration
        {
            get
            {
                return _duration;
            }
        }

        public string target
        {
            get
            {
                return _target;
            }
        }

        public bool offsetVisible
        {
            get
            {
                return _offsetVisible;
            }
        }

        /// <summary>
        /// Both interface members forward to the ReferenceDescription base values.
        /// </summary>
        string IReferenceDescription.reference 
        { 
            get 
            { 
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
