using System;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Game;
using strange.extensions.signal.impl;

namespace Slingshot.Display {
    /// <summary>
    /// A node in the display tree: its view, parent and descriptions, event listeners, child
    /// management, child lookups and display states.
    /// </summary>
    public interface IDisplayElement : IDisplayable {

        View view { get; set; }
        /// <summary>
        /// parent is settable, so tree code must keep it consistent with the parent's child list.
        /// </summary>
        IDisplayElement parent { get; set; }
        IDisplayElementDescription description { get; }
        IDisplayChildDescription instanceDescription { get; }

        void setDescription(IDisplayElementDescription value);
        /// <summary>
        /// The shared description and the per-instance description are set separately. An element
        /// can have one without the other.
        /// </summary>
        void setInstanceDescription(IDisplayChildDescription value);

        void addEventListener(string type, EventCallback listener);
        /// <summary>
        /// Removal takes the same callback instance that was added.
        /// </summary>
        void removeEventListener(string type, EventCallback removeEventListenerCallback);

        /// <summary>
        /// Custom equality, separate from object.Equals.
        /// </summary>
        bool equals(IDisplayElement otherElement);

        Rect clipRect { get; }
        /// <summary>
        /// Gets the bounding box for this display object in the coordinate space specified.
        ///
        /// While this operation is not CPU intensive, it can be in certain cases (Layout Groups/rebuild loop latencies).  It should
        /// not be used in rapid successions, and should only be called when necessary.  It will be much less consistent than other
        /// operations, so use care when using it.
        /// </summary>
        Rect getBounds(IDisplayElement targetCoordinateSpace);
        /// <summary>
        /// Same bounds, measured in the space of a plain GameObject for targets that are not
        /// display elements.
        /// </summary>
        Rect getBounds(GameObject targetCoordinateSpace);

        //////////////////////////////////////////////////////////
        //
        // Container Methods to add Child Display Objects
        //
        /////////////////////////////////////////////////////////
        void addChild(IDisplayElement child);
        /// <summary>
        /// index is a position in the child list. Out-of-range handling is left to the
        /// implementation.
        /// </summary>
        void addChildAt(IDisplayElement child, int index);
        void removeChild(IDisplayElement child);
        void removeChildAt(int index);
        /// <summary>
        /// disposeChildren defaults to true, so removed children are disposed unless the caller
        /// opts out. calledFromOnDestroy marks a call made during Unity destruction.
        /// </summary>
        void removeAllChildren(bool disposeChildren = true, bool calledFromOnDestroy = false);
        int numChildren { get; }
        bool contains(IDisplayElement child);
        /// <summary>
        /// Moving a child changes the indexes that getChildElementAt and removeChildAt see for its
        /// siblings.
        /// </summary>
        void setChildIndex(IDisplayElement child, int index);
        int getChildIndex(IDisplayElement child);
        void addChildElement(IDisplayElement child);

        //////////////////////////////////////////////////////////
        //
        // Container Methods to Get Child Display Objects - Recursion
        //
        /////////////////////////////////////////////////////////
        IDisplayElement getChildElementByName(string name, bool searchChildren = true);
        /// <summary>
        /// The single-element getters default searchChildren to true, so they search the whole
        /// subtree unless told otherwise.
        /// </summary>
        IAnimatedDisplayElement getAnimatedChildElementByName(string name, bool searchChildren = true);
        ITextDisplayElement getTextChildElementByName(string name, bool searchChildren = true);
        /// <summary>
        /// The array getters, here and in getChildViews, default searchChildren to false, so only
        /// direct children are checked unless the caller asks for more.
        /// </summary>
        T[] getChildrenElementsByClass<T>(bool searchChildren = false);
        /// <summary>
        /// Narrows the name match by type. T must be an IDisplayElement.
        /// </summary>
        T getChildElementByNameAndType<T>(string name, bool searchChildren = true) where T : IDisplayElement;
        T getChildElementByClass<T>(bool searchChildren = true);
        T[] getChildViews<T>(bool searchChildren = false) where T : View;

        //////////////////////////////////////////////////////////
        //
        // Container Methods to Get Child Display Objects - Direct children only
        //
        /////////////////////////////////////////////////////////
        IDisplayElement getChildElementAt(int idx);


        //
        // Experimental - only implemented for MovieClip types for now
        IDisplayState playDisplayState(string name, Action<IDisplayElement> onCompleteCallback = null, int repeatCount = 1, float playbackSpeed = 1);
        /// <summary>
        /// Prepares a display state without playing it. playDisplayState prepares and plays it,
        /// repeating once by default.
        /// </summary>
        IDisplayState setUpDisplayState(string name);
        void stopCurrentDisplayState();

        /// <summary>
        /// Not the IDisposable signature. The flag marks a call made during Unity destruction.
        /// </summary>
        void Dispose(bool calledFromOnDestroy = false);
    }

}
