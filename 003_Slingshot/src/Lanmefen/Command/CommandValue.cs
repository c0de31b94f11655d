/*
 * Represents a property or field exposed as an editable debug value. CommandValue holds the shared
 * logic: it keeps the member's ValueEditorAttribute, and SetValueFromString converts text to
 * ValueType through TypeHelper before calling the SetValue override. CommandProperty and
 * CommandField forward reads and writes to reflection on the invoker object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanmefen.Command
{
    public class CommandValue : CommandBase
    {
        public CommandValue(CommandAttribute commandAttribute, object[] attributes)
            : base(commandAttribute)
        {
            var commandValueEditorAttributes = new List<ValueEditorAttribute>();
            // Stops at the first ValueEditorAttribute, so the array holds zero or one entries.
            foreach (var attribute in attributes)
            {
                if (attribute is ValueEditorAttribute)
                {
                    commandValueEditorAttributes.Add(attribute as ValueEditorAttribute);
                    break;
                }
            }
            CommandValueEditorAttributes = commandValueEditorAttributes.ToArray();
        }

        public ValueEditorAttribute[] CommandValueEditorAttributes { get; protected set; }

        public virtual Type ValueType { get { return null; } }
        
        /// <summary>
        /// Returns false and leaves the value unchanged when conversion fails. On the base class
        /// ValueType is null and SetValue does nothing.
        /// </summary>
        public bool SetValueFromString(object invoker, string strValue)
        {
            object actualValue = null;
            if (TypeHelper.TryConvertStringToPrimitive(out actualValue, ValueType, strValue))
            {
                SetValue(invoker, actualValue);
                return true;
            }
            return false;
        }

        public virtual void SetValue(object invoker, object value)
        {
        }

        public virtual object GetValue(object invoker)
        {
            return null;
        }
    }

    public class CommandProperty : CommandValue
    {
        public CommandProperty(CommandAttribute commandAttribute, object[] attributes, PropertyInfo propertyInfo)
            : base(commandAttribute, attributes)
        {
            PropertyInfo = propertyInfo;
            // Counts as static only when both accessors, public or not, are static.
            IsStatic = PropertyInfo.GetGetMethod(true).IsStatic && PropertyInfo.GetSetMethod(true).IsStatic;
        }

        #region Public Properties

        public PropertyInfo PropertyInfo { get; private set; }

        public override Type ValueType { get { return PropertyInfo.PropertyType; } }


        #endregion

        #region Public Functions

        public override void SetValue(object invoker, object value)
        {
            PropertyInfo.SetValue(invoker, value, null);
        }

        /// <summary>
        /// A null value comes back as an empty string, so callers never receive null from a read.
        /// </summary>
        public override object GetValue(object invoker)
        {
            return PropertyInfo.GetValue(invoker, null) ?? string.Empty;
        }

        #endregion
    }

    public class CommandField : CommandValue
    {
        public CommandField(CommandAttribute commandAttribute, object[] attributes, FieldInfo fieldInfo)
            : base(commandAttribute, attributes)
        {
            FieldInfo = fieldInfo;
            IsStatic = FieldInfo.IsStatic;
        }

        #region Public Properties

        public FieldInfo FieldInfo { get; private set; }

        public override Type ValueType { get { return FieldInfo.FieldType; } }

        #endregion

        #region Public Functions

        /// <summary>
        /// Reflection ignores invoker for static fields, so those commands need no target object.
        /// </summary>
        public override void SetValue(object invoker, object value)
        {
            FieldInfo.SetValue(invoker, value);
        }

        public override object GetValue(object invoker)
        {
            // Uses the same null-to-empty-string rule as CommandProperty.GetValue.
            return FieldInfo.GetValue(invoker) ?? string.Empty;
        }

        #endregion
    }
}
