/*
 * View flags for requiring a context, being registered with one, and auto-registering (read-only),
 * plus a settable mediator.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using strange.framework.api;

namespace strange.extensions.mediation.api
{

    public interface IView
    {
        bool requiresContext { get; set; } 
        bool registeredWithContext { get; set; }
        bool autoRegisterWithContext { get;}
        IMediator mediator { get; set; }
    }

}
