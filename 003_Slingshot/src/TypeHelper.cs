/*
 * Reflection helpers that give default values, sort types into primitive, numeric or fractional,
 * and parse strings into a requested primitive type. ValidateStringCanConvertToPrimitive is
 * TryConvertStringToPrimitive with the result discarded, and the IsNumericType overloads back
 * IsFractional.
 */
using System;

public static class TypeHelper
{
    /// <summary>
    /// Every value type other than void passes IsPrimitive, so it gets the zeroed instance from
    /// Activator.CreateInstance, such as 0 for int, false for bool and the value 0 for an enum.
    /// Reference types, string included, get null.
    /// </summary>
    public static Object GetDefaultValue(Type type)
    {
        // If no Type was supplied, If the Type was a reference type, or if the Type was a System.Void, return null
        if (type == null || !type.IsValueType || type == typeof(void))
            return null;

        // If the type supplied is a primitive, return the default value using the Activator class
        if (IsPrimitive(type))
            return Activator.CreateInstance(type);
        return null;

    }

    public static bool IsPrimitive(Type type)
    {
        // True for any value type, including structs like DateTime, and for string; IsValueType
        // already covers the enum and primitive tests.
        return type.IsEnum || type.IsValueType || type.IsPrimitive || type == typeof(string) || type == typeof(decimal);
    }

    public static bool ValidateStringCanConvertToPrimitive(Type type, string strValue)
    {
        Object value = null;
        return TryConvertStringToPrimitive(out value, type, strValue);
    }

    /// <summary>
    /// Returns false with value set to null for failed parses and for types with no branch, such as
    /// DateTime or Nullable&lt;int&gt;.
    /// </summary>
    public static bool TryConvertStringToPrimitive(out Object value, Type type, string strValue)
    {
        if (type.IsEnum)
            try
            {
                // Matches names regardless of case. Enum.Parse also accepts numeric text and
                // comma-separated names, and any exception falls through to the false result.
                value = Enum.Parse(type, strValue, true);
                return true;
            }
            catch (Exception)
            {
            }
        else if (type == typeof(string))
        {
            // Any string succeeds, and null becomes an empty string.
            value = (strValue != null ? strValue : string.Empty);
            return true;
        }
        else if (type == typeof(Int32))
        {
            Int32 intValue = 0;
            if (Int32.TryParse(strValue, out intValue))
            {
                value = intValue;
                return true;
            }
        }
        else if (type == typeof(Single))
        {
            Single floatValue = 0.0f;
            // The numeric TryParse calls use the current culture, so "1.5" can fail where the
            // decimal separator is a comma.
            if (Single.TryParse(strValue, out floatValue))
            {
                value = floatValue;
                return true;
            }
        }
        else if (type == typeof(Double))
        {
            Double doubleValue = 0.0f;
            if (Double.TryParse(strValue, out doubleValue))
            {
                value = doubleValue;
                return true;
            }
        }
        else if (type == typeof(Boolean))
        {
            Boolean boolValue;
            if (Boolean.TryParse(strValue, out boolValue))
            {
                value = boolValue;
                return true;
            }
        }
        else if (type == typeof(SByte))
        {
            SByte sbyteValue;
            if (SByte.TryParse(strValue, out sbyteValue))
            {
                value = sbyteValue;
                return true;
            }
        }
        else if (type == typeof(Byte))
        {
            Byte byteValue;
            if (Byte.TryParse(strValue, out byteValue))
            {
                value = byteValue;
                return true;
            }
        }
        else if (type == typeof(Int16))
        {
            Int16 int16Value;
            if (Int16.TryParse(strValue, out int16Value))
            {
                value = int16Value;
                return true;
            }
        }
        else if (type == typeof(UInt16))
        {
            UInt16 uint16Value;
            if (UInt16.TryParse(strValue, out uint16Value))
            {
                value = uint16Value;
                return true;
            }
        }
        else if (type == typeof(UInt32))
        {
            UInt32 uint32Value;
            if (UInt32.TryParse(strValue, out uint32Value))
            {
                value = uint32Value;
                return true;
            }
        }
        else if (type == typeof(Int64))
        {
            Int64 int64Value;
            if (Int64.TryParse(strValue, out int64Value))
            {
                value = int64Value;
                return true;
            }
        }
        else if (type == typeof(UInt64))
        {
            UInt64 uint64Value;
            if (UInt64.TryParse(strValue, out uint64Value))
            {
                value = uint64Value;
                return true;
            }
        }
        else if (type == typeof(Char))
        {
            Char charValue;
            // Succeeds only for text of exactly one character.
            if (Char.TryParse(strValue, out charValue))
            {
                value = charValue;
                return true;
            }
        }
        else if (type == typeof(decimal))
        {
            Decimal decimalValue;
            if (Decimal.TryParse(strValue, out decimalValue))
            {
                value = decimalValue;
                return true;
            }
        }

        value = null;
        return false;
    }

    /// <summary>
    /// This returns true for the TypeCodes from Single upward (Single, Double and Decimal), not for
    /// the integral TypeCodes below Single.
    /// </summary>
    public static bool IsFractional(Type type)
    {
        TypeCode typeCode = Type.GetTypeCode(type);
        // float maps to Single and passes; int maps to Int32, which sorts below Single, and fails.
        // DateTime sorts above Decimal but fails the numeric test.
        return IsNumericType(typeCode) && typeCode >= TypeCode.Single;
    }

    public static bool IsNumericType(Type type)
    {
        // Type.GetTypeCode reports an enum's underlying integral type, so enums count as numeric
        // here, while Nullable<int> maps to Object and does not.
        return IsNumericType(Type.GetTypeCode(type));
    }

    public static bool IsNumericType(TypeCode typeCode)
    {
        switch (typeCode)
        {
            case TypeCode.Byte:
            case TypeCode.SByte:
            case TypeCode.UInt16:
            case TypeCode.UInt32:
            case TypeCode.UInt64:
            case TypeCode.Int16:
            case TypeCode.Int32:
            case TypeCode.Int64:
            case TypeCode.Decimal:
            case TypeCode.Double:
            case TypeCode.Single:
                return true;
            default:
                return false;
        }
    }
}
