/*
 * Passes a bound value through unchanged and puts the configurable Value property in its place
 * only when the incoming value is null; the reverse direction throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class DefaultValueConverter : IValueConverter
    {
        public object Value { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null == value ? Value : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
