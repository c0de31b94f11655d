/*
 * Holds display libraries and resolves descriptions against them. Libraries are added directly or
 * registered from asset references. They are then looked up by name, by an item they contain, or
 * by a reference inside a parent description. Child lookups walk element descriptions by index,
 * name, instance name or class.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using  strange.extensions.injector.api;
namespace Slingshot.Display {
    public interface IDisplayDescriptionRepository {
        void registerLibraryForReference(IAssetReference assetReference);
        void addLibrary(IDisplayLibraryDescription library);
        IDisplayLibraryDescription getLibrary(string name);
        IDisplayLibraryDescription getLibraryForLibraryItem(ILibraryElementDescription item);
        IDisplayLibraryDescription getLibraryForReference(IReferenceDescription referenceDescription, ILibraryElementDescription parentDescription);
        IDisplayElementDescription getChildDescriptionByIndex(IDisplayElementContainerDescription item, int index);
        /// <summary>
        /// The name, instance-name and single-class lookups return a pair, so callers get both the
        /// found description and the instance description attached to that child; depth defaults to
        /// -1.
        /// </summary>
        IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByName(IDisplayElementDescription item, string childName, int depth = -1);
        IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByInstanceName(IDisplayElementDescription root, string childInstanceName, int depth = -1);
        List<IDisplayElementDescription> findChildDescriptionsByClass(IDisplayElementDescription root, Type theClass, List<IDisplayElementDescription> children = null);
        IDisplayElementDescriptionAndInstanceDescriptionPair findChildDescriptionByClass(IDisplayElementDescription root, 
     Type theClass, int depth = -1);
        List<IDisplayLibraryDescription> libraries { get; }
    }

    /// <summary>
    /// instanceDescription has a setter, so the instance half of a pair can be replaced after the
    /// lookup returns.
    /// </summary>
    public interface IDisplayElementDescriptionAndInstanceDescriptionPair {
        IDisplayElementDescription description { get; }
        IDisplayChildDescription instanceDescription { get; set;  }

    }
}
