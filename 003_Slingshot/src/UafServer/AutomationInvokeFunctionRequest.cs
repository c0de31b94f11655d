using System;
using System.Xml.Serialization;

namespace UafServer {
    /// <summary>
    /// When both PropertyName and MethodName are set, the handler reads the property and ignores
    /// MethodName. TypeName is resolved with Type.GetType, so types outside the calling assembly
    /// and mscorlib need an assembly-qualified name.
    /// </summary>
    public class AutomationInvokeFunctionRequest : AutomationRequest
    {
        /// <summary>
        /// Gets or sets the name of the Type instance whose instance private field or class static field value should be obtained.
        /// </summary>
        /// <value>The name of the Type instance.</value>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the instance property defined on the Type instance specified with TypeName.
        /// </summary>
        /// <value>The instance property name.</value>
        public string InstancePropertyName { get; set; }

        /// <summary>
        /// Gets or sets the name of the field to obtain the value of from the Type instance referenced by TypeName
        /// or with the specified instance property obtained via the value of InstancePropertyName.
        /// If MethodName is set then the PropertyName value is ignored and the specified method is called instead.
        /// </summary>
        /// <value>The name of the field whose value should be obtained.</value>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets the name of the method defined on the Type instance specified with TypeName or on an instance
        /// property value obtained via the InstancePropertyName member or on the InstancePropertyName result, which, itself,
        /// is calculated via a property defined on the Type instance.
        /// </summary>
        /// <value>The name of the method to execute.</value>
        public string MethodName { get; set; }

        /// <summary>
        /// Gets or sets the value representing the set of method parameters to pass to a method as defined with MethodName.
        /// </summary>
        /// <value>The value representing the set of method parameters to pass to the method defined by MethodName.</value>
        /// <example>object[][] methodParameters = new object[2][]; // two method parameters to pass to the method named MethodName
        /// methodParameters[0] = new string[2] { "int", "123" }; // the first parameter type is 'int' and we're specifying the value '123'
        /// methodParameters[1] = new string[2] { "string", "Hello World" }; // the second parameter type is 'string' and we're specifying the value 'Hello World';</example>
        public object[][] MethodParameters { get; set; }

        /// <summary>
        /// Each MethodParameters entry is a pair of type keyword and value. Only the first two
        /// elements of each entry are read, and keywords are case-insensitive.
        /// </summary>
        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType() {
            return Type;
        }
    }
}
