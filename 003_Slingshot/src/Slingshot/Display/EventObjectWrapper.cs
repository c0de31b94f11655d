/*
 * Holds one Unity Event in a public field; the parameterless constructor leaves it null.
 */
using UnityEngine;

namespace Slingshot.Display
{
    public class EventObjectWrapper
    {
        public Event _event;

        public EventObjectWrapper()
        {
            _event = null;
        }

        public EventObjectWrapper( Event event_ )
        {
            _event = event_;
        }
    }
}
