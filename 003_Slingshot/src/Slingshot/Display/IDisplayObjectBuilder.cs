/*
 * Builds a display element of a given type and reports completion, or failure with a message,
 * through settable callbacks.
 */
using System;

namespace Slingshot.Display {
    public interface IDisplayObjectBuilder : Slingshot.Core.IBuilder {

        IDisplayElement displayElement { get; }

        Action<IDisplayObjectBuilder> onCompleted { set; }
        Action<IDisplayObjectBuilder, string> onFailed { set; }

        Type displayElementType { get; }
    }
}
