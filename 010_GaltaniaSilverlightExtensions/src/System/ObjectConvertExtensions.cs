/*
 * Converts a value to a given type the way XAML parameters need it: values already of the type
 * (or null) pass through, Nullable<T> is unwrapped, enums are parsed from their names (ignoring
 * case) or built from their numbers, IConvertible values go through Convert.ChangeType, and
 * anything else through the target type's TypeConverter (e.g. "Red" to a Brush).
 */
using System.ComponentModel;
using System.Globalization;

namespace System
{
    public static class ObjectConvertExtensions
    {
        public static object ToType(this object value, Type conversionType, IFormatProvider provider)
        {
            if (value == null || conversionType == null || conversionType.IsInstanceOfType(value))
                return value;

            Type type = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
            if (type.IsEnum)
                return value is string text ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(value, type, provider);

            return TypeDescriptor.GetConverter(type).ConvertFrom(null, provider as CultureInfo ?? CultureInfo.InvariantCulture, value);
        }
    }
}
