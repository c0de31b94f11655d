using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UafServer {
    /// <summary>
    /// Reads a property or calls a method named by the request through reflection, and returns the
    /// result in FunctionReturnValue.
    /// </summary>
    public class AutomationInvokeFunctionRequestHandler {

        public AutomationResponseContainer HandleRequest(AutomationInvokeFunctionRequest request) {
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.InvokeFunction));

            string typeName = request.TypeName;
            string instancePropertyName = request.InstancePropertyName;
            string propertyName = request.PropertyName;
            string methodName = request.MethodName;
            object[][] methodParameters = request.MethodParameters;
            try {
                // Validation failures set Fail text without throwing. TypeName is required, plus
                // at least one of PropertyName or MethodName.
                if (string.IsNullOrEmpty(typeName)) {
                    response.ResponseMessage.TextResponseMessage = "Fail - input TypeName cannot be null or empty.";
                } else if (string.IsNullOrEmpty(propertyName) && string.IsNullOrEmpty(methodName)) {
                    response.ResponseMessage.TextResponseMessage = "Fail - one of the inputs PropertyName or MethodName cannot be null or empty.";
                } else {
                    // Type.GetType returns null for an unknown name. The next reflection call then
                    // throws, which ends in the catch as Fail.
                    Type t = Type.GetType(typeName);
                    object result = null;
                    object instanceProperty = null;
                    // The instance property must be public and static. It is searched on t first
                    // and then up the base types.
                    if (!string.IsNullOrEmpty(instancePropertyName)) {
                        instanceProperty = FindProperty(instancePropertyName, t);
                    }

                    // Property access takes precedence: when PropertyName is set, MethodName is
                    // never used.
                    if (!string.IsNullOrEmpty(propertyName)) {
                        PropertyInfo p = null;
                        // With an instance, the property is looked up on the runtime type of that
                        // value, not on t.
                        if (instanceProperty != null) {
                            p = instanceProperty.GetType().GetProperty(propertyName);
                            result = p.GetValue(instanceProperty, null);
                        } else {
                            p = t.GetProperty(propertyName);
                            // Without an instance, GetValue gets a null target, so the property
                            // must be static.
                            result = p.GetValue(null, null);
                        }
                    } else {
                        // A null parameter list selects the parameterless overload.
                        methodParameters = methodParameters ?? new object[0][];
                        // Counting the outer array gives methodParameters.Length, so both arrays
                        // have one slot per parameter.
                        var methodParameterCount = methodParameters.Cast<object>().Count();
                        Type[] methodParameterTypeArray = new Type[methodParameters.Length];
                        object[] methodParameterObjectArray = new object[methodParameterCount];
                        for (int i = 0; i < methodParameters.Length; i++) {
                            // The keyword is lower-cased, so "Int" and "int" both work. Convert
                            // parses numbers using the current culture.
                            string methodParameterType = methodParameters[i][0].ToString().ToLower();
                            string methodParameterValue = methodParameters[i][1].ToString();

                            if (methodParameterType.Equals("bool")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Boolean");
                                methodParameterObjectArray[i] = Convert.ToBoolean(methodParameterValue);
                            } else if (methodParameterType.Equals("byte")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Byte");
                                methodParameterObjectArray[i] = Convert.ToByte(methodParameterValue);
                            } else if (methodParameterType.Equals("char")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Char");
                                methodParameterObjectArray[i] = Convert.ToChar(methodParameterValue);
                            } else if (methodParameterType.Equals("decimal")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Decimal");
                                methodParameterObjectArray[i] = Convert.ToDecimal(methodParameterValue);
                            } else if (methodParameterType.Equals("double")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Double");
                                methodParameterObjectArray[i] = Convert.ToDouble(methodParameterValue);
                            } else if (methodParameterType.Equals("enum")) {
                                // An enum value uses its full dotted name, and at least one dot is
                                // required. "Ns.Color.Red" splits into type "Ns.Color" and value
                                // "Red".
                                string[] enumNameSubstrings = methodParameterValue.Split('.');
                                if (enumNameSubstrings.Length < 2) {
                                    throw new Exception(string.Format("The specified enum function parameter value '{0}' must be in the form <namespace>.<enumType>.<enumValue> (where the prefix '<namespace>.' is optional)!", methodParameterValue));
                                }

                                string enumType = methodParameterValue.Substring(0, methodParameterValue.LastIndexOf('.'));
                                string enumValue = enumNameSubstrings[enumNameSubstrings.Length - 1];
                                Type enumTypeReference = null;
                                try {
                                    enumTypeReference = Type.GetType(enumType);
                                } catch {
                                    throw new Exception(string.Format("The specified enum function parameter value '{0}' is for an undefined enum type!", enumType));
                                }

                                methodParameterTypeArray[i] = enumTypeReference;
                                try {
                                    // Enum.Parse here is case-sensitive and also accepts a numeric
                                    // string such as "2".
                                    methodParameterObjectArray[i] = Enum.Parse(enumTypeReference, enumValue);
                                } catch (ArgumentException e) {
                                    throw new Exception(string.Format("The specified enum function parameter value '{0}' is for an enum type '{1}' that exists but the enum value '{2}' doesn't exist! Full exception info: {3}", methodParameterValue, enumTypeReference, enumValue, e));
                                }
                            } else if (methodParameterType.Equals("float")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Single");
                                methodParameterObjectArray[i] = Convert.ToSingle(methodParameterValue);
                            } else if (methodParameterType.Equals("int")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Int32");
                                methodParameterObjectArray[i] = Convert.ToInt32(methodParameterValue);
                            } else if (methodParameterType.Equals("object")) {
                                methodParameterTypeArray[i] = Type.GetType("System.Object");
                                // The value is still passed as a string, but the overload lookup
                                // requires an object parameter at this position.
                                methodParameterObjectArray[i] = methodParameterValue;
                            } else if (methodParameterType.Equals("sbyte")) {
                                methodParameterTypeArray[i] = Type.GetType("System.SByte");
                                methodParameterObjectArray[i] = Convert.ToSByte(methodParameterValue);
                            } else if (methodParameterType.Equals("string")) {
                                methodParameterTypeArray[i] = Type.GetType("System.String");
                                methodParameterObjectArray[i] = Convert.ToString(methodParameterValue);
                            } else if (methodParameterType.Equals("uint")) {
                                methodParameterTypeArray[i] = Type.GetType("System.UInt32");
                                methodParameterObjectArray[i] = Convert.ToUInt32(methodParameterValue);
                            } else {
                                throw new Exception(string.Format("Unsupported function parameter type '{0}' specified with parameter value '{1}'!", methodParameterType, methodParameterValue));
                            }
                        }

                        // The overload is chosen by exact parameter types. With an instance, the
                        // method comes from its runtime type and is invoked on it. Otherwise the
                        // target is null, so the method must be static.
                        MethodInfo method = (instanceProperty != null ? instanceProperty.GetType() : t).GetMethod(methodName, methodParameterTypeArray);
                        result = method.Invoke(instanceProperty, methodParameterObjectArray);
                    }

                    response.ResponseMessage.TextResponseMessage = "Pass";
                    // MethodInfo.Invoke returns null for a void method, so FunctionReturnValue is
                    // null in that case.
                    response.ResponseMessage.FunctionReturnValue = result;
                }
            } catch (Exception e) {
                // Lists the parameters as "(int 123, string Hello World)" after trimming the
                // trailing separator. An empty or null list gives "()".
                StringBuilder sb = new StringBuilder();
                sb.Append("(");
                if (methodParameters != null) {
                    for (int i = 0; i < methodParameters.Length; i++) {
                        sb.Append(string.Format("{0} {1}, ", methodParameters[i][0], methodParameters[i][1]));
                    }
                }
                string allMethodParameters = sb.ToString().TrimEnd(' ', ',') + ")";
                response.ResponseMessage.TextResponseMessage = string.Format("Fail - Exception thrown when executing method '{0}' or obtaining property '{1}' on type '{2}' with input parameters '{3}'. Exception info: {4}", methodName, propertyName, typeName, allMethodParameters, e);
            }

            return response;
        }

        /// <summary>
        /// Returns the value of the first public static property with this exact name, trying the
        /// type and then each base type. Returns null when none is found all the way up.
        /// </summary>
        private object FindProperty(string propertyName, Type type) {
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Static);
            foreach (PropertyInfo p in properties) {
                if (p.Name == propertyName) {
                    return p.GetValue(null, null);
                }
            }

            if (type.BaseType == null) {
                return null;
            }
            return FindProperty(propertyName, type.BaseType);
        }
    }
}
