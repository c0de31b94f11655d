/*
 * Maps component key strings to types and binds an element's children to a root view.
 */
using System;

namespace Slingshot.Display
{
    public interface IViewComponentBuilderDirector {
        void bindElementChildren(IDisplayElement element, View rootView);
        bool hasClassForKey(string component);
        void mapKeyToClass(string component, Type theClass);
        Type getClassByKey(string component);
    }
}
