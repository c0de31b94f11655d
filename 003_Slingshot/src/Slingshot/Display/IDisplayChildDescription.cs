
namespace Slingshot.Display
{
    /// <summary>
    /// Describes one placed instance of a library element. It points at that element through the
    /// inherited reference and library, and carries the instance's own name, alpha, visibility,
    /// scale, rotation and anchors.
    /// </summary>
    public interface IDisplayChildDescription : IReferenceDescription
    {
        string name { get; }
        float alpha { get; }
        bool visible { get; }
        float scaleX { get; }
        float scaleY { get; }
        float rotation { get; }
        /// <summary>
        /// The anchors are floats. Their range is not fixed by this interface, so check the
        /// producer before assuming 0 to 1.
        /// </summary>
        float anchorX { get; }
        float anchorY { get; }
        /// <summary>
        /// The blend mode is a free string rather than an enum, so a misspelled value is not caught
        /// at compile time.
        /// </summary>
        string textureBlendMode { get; } 

        /// <summary>
        /// Determines whether or not instance description data exists with the key <c>namespace</c>
        /// for a Param of type <c>InstanceMutex</c>.
        /// </summary>
        /// <param name="nameSpace">The name of the namespace being queried for</param>
        /// <returns>Whether or not the namespace exists</returns>
        bool hasParamsGroupForMutex(string nameSpace);

        /// <summary>
        /// If instance description data exists with the key <c>namespace</c> for a Param of type <c>InstanceMutex</c>,
        /// Retrieve the Param of type <c>InstanceParamsGroup</c> associated with that namespace.
        /// </summary>
        /// <param name="nameSpace">The name of the namespace being queried for</param>
        /// <returns>Retrieve the <c>InstanceParamsGroup</c> associated with the namespace</returns>
        IInstanceParamsGroup getParamsGroupForMutex(string nameSpace);

        /// <summary>
        /// Since MSlots2D allows multiple namespaces for a specific instance description
        /// and all data for a specific namespace is imported in the <c>TypedInstanceParams</c>
        /// Parameters that allow indexing be retrieved through this method.  Since ordering is preserved,
        /// looping within <c>getParamsGroupCount</c> with this method can provide the entire list of nameSpaces
        /// in the proper order
        /// </summary>
        /// <param name="index">The position of the <c>TypedInstanceParams</c></param>
        /// <returns>The <c>InstanceParamsGroup</c> at the provided index</returns>
        IInstanceParamsGroup getParamsGroupByIndex(int index);

        /// <summary>
        /// Gets the count of instance description namespaces.
        /// </summary>
        /// <returns>The count of the namespaces</returns>
        int getParamsGroupCount();

    }
}
