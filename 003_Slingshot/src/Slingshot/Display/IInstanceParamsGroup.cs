namespace Slingshot.Display {

    /// <summary>
    /// The <c>IInstanceParamsGroup</c> is the public interface of an qualified MSlots2D <c>InstanceMutex</c> class.  As this interface and material is framework agnostic,
    /// here be dragons.
    /// </summary>
    public interface IInstanceParamsGroup {

        /// <summary>
        /// Gets the Param by the provided key. An Exception is thrown if the key can not be found.
        /// To avoid an appstopper, provide the additional default parameter.  When using the default parameter,
        /// a value different to <c>null</c> of the same type is required or there will be compiler type safety errors.
        /// </summary>
        /// <param name="key">The key name to look for</param>
        /// <param name="defaultValue">[optional] The default value to return in case the searched key can not be found</param>
        /// <returns>The Param by the provided key</returns>
        object getParam(string key, object defaultValue = null);

        /// <summary>
        /// Gets the float Param by the provided key. An Exception is thrown if the key or type can not be found.
        /// To avoid an appstopper, provide the additional default parameter which will provide the expected behavior.
        /// </summary>
        /// <param name="key">The key name to look for</param>
        /// <param name="defaultValue">[optional] The default value to return in case the searched key can not be found</param>
        /// <returns>The requested float value</returns>
        float getFloatParam(string key, float defaultValue = 0.0f);

        /// <summary>
        /// Gets the int Param by the provided key. An Exception is thrown if the key or type can not be found.
        /// To avoid an appstopper, provide the additional default parameter which will provide the expected behavior.
        /// </summary>
        /// <param name="key">The key name to look for</param>
        /// <param name="defaultValue">[optional] The default value to return in case the searched key can not be found</param>
        /// <returns>The requested int value</returns>
        int getIntParam(string key, int defaultValue = 0);

        /// <summary>
        /// Determines whether or not this Instance Params Group contains a specific value.
        /// </summary>
        /// <param name="key">The string name of the value</param>
        /// <returns>Whether or not the value is defined</returns>
        bool hasParam(string key);

        /// <summary>
        /// The FQN of the class this Instance Params Group was constructed from.
        /// </summary>
        string paramsType { get; }

        /// <summary>
        /// The name of the mutex that constructed this Instance Params Group from.  This typically matches
        /// the namespace supplied in Swine less all dashes.  For example, the namespace "Slingshot-Assets-MetaSkin"
        /// would become "SlingshotAssetsMetaSkin".
        /// </summary>
        string mutex { get; }
    }
}
