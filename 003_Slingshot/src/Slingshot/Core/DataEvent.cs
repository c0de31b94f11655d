/*
 * Event object carrying a type, a bubbling flag and an arbitrary data payload for the event
 * dispatcher.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Core
{
    public class DataEvent : IEvent, IDataEvent
    {
        public DataEvent( object type_, bool bubbles_ = false, object data_ = null )
        {
            type = type_;
            bubbles = bubbles_;
            data = data_;
        }

        //---------------------------------------------------------
        // IEvent
        //---------------------------------------------------------
        public object type { get; set; }

        public IEventDispatcher target { get; set; }

        public object data { get; set; }

        public bool bubbles { get; set; }

        public virtual DataEvent clone()
        {
            // The as-cast yields null if an override of cloneAsDataEvent returns an IDataEvent
            // that is not a DataEvent.
            return cloneAsDataEvent() as DataEvent;
        }

        public virtual IDataEvent cloneAsDataEvent()
        {
            // The copy shares the type, bubbles flag and data reference, but its target is left
            // unset.
            return new DataEvent( type, bubbles, data );
        }

        public void stopPropagation()
        {
        }

        public void stopImmediatePropagation()
        {
        }
    }
}
