/*
 * Reports whether a bound value equals the converter parameter, and on the way back returns the
 * parameter for true or UnsetValue for false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class EnumToBooleanConverter : System.Windows.Data.IValueConverter
    {
        public EnumToBooleanConverter()
        {
            // UnsetValue starts as DependencyProperty.UnsetValue, which a binding takes as "set
            // nothing", so a false result leaves the source as it is; the property can be set to
            // another value.
            UnsetValue = DependencyProperty.UnsetValue;
        }
        public static readonly EnumToBooleanConverter Instance = new EnumToBooleanConverter();
        public object UnsetValue { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is first run through ToType with the value's runtime type and the
            // invariant culture, then Equals on the value decides the result.
            parameter = (parameter.ToType(value.GetType(), CultureInfo.InvariantCulture));
            return value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because false maps to UnsetValue, only a true state writes the parameter back to the
            // source.
            return (bool)value == false ? UnsetValue : (parameter.ToType(targetType, CultureInfo.InvariantCulture)); ;
        }
    }
}
