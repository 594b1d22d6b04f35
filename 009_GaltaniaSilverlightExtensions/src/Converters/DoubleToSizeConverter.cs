/*
 * Turns one number into a square Size and, on the way back, returns only the Width, so any Height
 * is dropped.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class DoubleToSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, since an int or null fails this unboxing cast; 4.0
            // gives a Size of 4 by 4.
            double val = (double)value;

            return new Size(val, val);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((Size)value).Width;
        }
    }
}
