/*
 * Returns TrueValue when the runtime type of the bound value matches the class name passed as the
 * parameter, and FalseValue otherwise; a null value or a non-string parameter gives FalseValue.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class InstanceOfToObjectConverter : IValueConverter
    {

        public object TrueValue { get; set; }
        public object FalseValue { get; set; }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string className = parameter as string;

            if (null == value || null == className)
            {
                return FalseValue;
            }

            Type type = value.GetType();
            // Both the short name and the namespace-qualified name match, but only the exact
            // runtime type counts; base classes and interfaces are not checked.
            if (type.Name == className || type.FullName == className)
            {
                return TrueValue;
            }

            return FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
