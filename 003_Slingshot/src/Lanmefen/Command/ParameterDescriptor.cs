/*
 * Describes one reflected method parameter by its name and type, and only accepts a type that
 * TypeHelper.IsPrimitive allows.
 */
using System;
using System.Reflection;

namespace Lanmefen.Command
{
	public class ParameterDescriptor
	{
		private readonly string m_strName;

		private readonly Type m_actualType;

        public ParameterDescriptor( ParameterInfo parameterInfo )
		{
            if ( parameterInfo == null )
            {
                throw new ArgumentNullException("parameterInfo");
            }

            m_strName = parameterInfo.Name;
			m_actualType = parameterInfo.ParameterType;

            // Both fields are already set here, but throwing means no descriptor with an
            // unsupported type is ever returned.
            if (!TypeHelper.IsPrimitive(m_actualType))
            {
                throw new ArgumentException(
                    "Unsupported parameter type: " + m_actualType.FullName,
                    "parameterInfo");
            }
		}

		public string Name
		{
			get { return m_strName; }
		}

		public Type ActualType
		{
			get { return m_actualType; }
		}
    }
}
