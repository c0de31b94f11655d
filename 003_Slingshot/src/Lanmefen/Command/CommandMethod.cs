/*
 * Wraps a reflected method as a debug command that can be invoked. The constructor records a
 * ParameterDescriptor for each parameter. Validate checks a string argument list without calling
 * anything, while InvokeStrings converts the strings to the parameter types through TypeHelper and
 * passes them to Invoke, which checks the count and runs the method by reflection. Conversion
 * failures surface as CommandMethodInvokeException, but exceptions raised by the called method are
 * only logged.
 */
using System;
using Lanmefen.Logging;
using System.Collections.Generic;
using System.Reflection;

namespace Lanmefen.Command
{
    /// <summary>
    /// Thrown by InvokeStrings when the argument count is wrong or any string fails to convert; the
    /// message holds every failure found.
    /// </summary>
    public class CommandMethodInvokeException : Exception
    {
        public CommandMethodInvokeException(string strMessage) : base(strMessage)
        {
        }
    }

    public class CommandMethod : CommandBase
    {
        MethodInfo m_method;
        ParameterDescriptor[] m_aParameterDescriptors;

        public CommandMethod(CommandAttribute commandAttribute, MethodInfo method)
            : base(commandAttribute)
        {
            if(method == null)
                throw new ArgumentNullException("method");

            m_method = method;
            IsStatic = m_method.IsStatic;
 
            var parameters = method.GetParameters();
            m_aParameterDescriptors = new ParameterDescriptor[parameters.Length];
            for(int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo info = parameters[i];
                m_aParameterDescriptors[i] = new ParameterDescriptor(info);
            }
        }

        #region Public Properties

        public Type ReturnType { get { return m_method.ReturnType; } }

        public IEnumerable<ParameterDescriptor> ParameterDescriptors { get { return m_aParameterDescriptors; } }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns true, with strError null, when the count matches and each string converts. A
        /// count mismatch reports only the count; otherwise every failing parameter is reported, so
        /// two bad values yield two lines of error text.
        /// </summary>
        public bool Validate(string[] aParameters, out string strError)
        {
            strError = null;
            int iNumReceivedParams = aParameters == null ? 0 : aParameters.Length;

            if (iNumReceivedParams != m_aParameterDescriptors.Length)
            {
                strError = string.Format("Wrong number of parameters. Received {0} expected {1}", iNumReceivedParams, m_aParameterDescriptors.Length);
                return false;
            }

            bool valuesValid = true;
            if(iNumReceivedParams != 0)
            {
                for(int i = 0; i < aParameters.Length; i++)
                {
                    if (TypeHelper.ValidateStringCanConvertToPrimitive(m_aParameterDescriptors[i].ActualType, aParameters[i]) == false)
                    {
                        // Only failures after the first get a newline in front, so the text has no
                        // leading line break.
                        if(valuesValid == false)
                            strError += "\n";
            
                        strError += string.Format("Parameter '{0}' failed to convert from string '{1}'. Exepected type is {2}", m_aParameterDescriptors[i].Name, aParameters[i], m_aParameterDescriptors[i].ActualType.Name);
                        valuesValid = false;
                    }
                }
            }

            return valuesValid;
        }

        public object InvokeStrings(object invoker, params string[] aParameters)
        {
            int iNumReceivedParams = aParameters == null ? 0 : aParameters.Length;

            if (iNumReceivedParams != m_aParameterDescriptors.Length)
            {
                throw new CommandMethodInvokeException(string.Format("Wrong number of parameters for Command. Received {0} expected {1}", iNumReceivedParams, m_aParameterDescriptors.Length));
            }

            if (iNumReceivedParams == 0)
                return Invoke(invoker, null);
            
            bool valuesValid = true;
            List<object> actualValues = new List<object>();
            string strErrors = null;

            // Converts every argument before deciding, so the exception lists each bad string,
            // each followed by a newline, rather than stopping at the first.
            for(int i = 0; i < aParameters.Length; i++)
            {   
                object actualValue = null;
                if (TypeHelper.TryConvertStringToPrimitive(out actualValue, m_aParameterDescriptors[i].ActualType, aParameters[i]))
                {
                    actualValues.Add(actualValue);
                }
                else
                {
                    strErrors += string.Format("Parameter '{0}' failed to convert from string '{1}'\n", m_aParameterDescriptors[i].Name, aParameters[i]);
                    valuesValid = false;
                }
            }
            
            if(valuesValid)
                return Invoke(invoker, actualValues.ToArray());
            
            throw new CommandMethodInvokeException(strErrors);
        }

        /// <summary>
        /// invoker is the target object for instance methods, and aParameters must already hold
        /// values of the right types. Any exception from the call is logged and null is returned,
        /// so a null result can mean a null value, a void method or a failure.
        /// </summary>
        public object Invoke(object invoker, object[] aParameters)
        {
            int iNumReceivedParams = aParameters == null ? 0 : aParameters.Length;

            if (iNumReceivedParams != m_aParameterDescriptors.Length)
            {
                throw new ArgumentException("Number of supplied parameters does not equal the number of required parameters.", "aParameters");
            }

            try
            {
                return m_method.Invoke(invoker, aParameters);    
            }
            catch(Exception e)
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Lanmefen, e.Message);
            }
            return null;             
        }

        #endregion
    }
}
