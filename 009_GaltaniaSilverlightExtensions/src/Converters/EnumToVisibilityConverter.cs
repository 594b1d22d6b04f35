/*
 * Shows an element only when the bound enum value equals the parameter, which may be given either
 * as an enum member or as its name.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class EnumToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A parameter of another type is parsed by name, case-sensitively, against the value's
            // enum type; a null or non-string parameter reaches Enum.Parse as null and throws.
            if (!value.GetType().IsInstanceOfType(parameter))
            {
                parameter = Enum.Parse(value.GetType(), parameter as string, false);
            }

            return value.Equals(parameter) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
