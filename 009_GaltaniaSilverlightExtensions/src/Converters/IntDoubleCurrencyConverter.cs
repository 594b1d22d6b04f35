/*
 * Does the same hundredths conversion as the decimal converters but with double, so 1234 becomes
 * 12.34 and back.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class IntDoubleCurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var i = value as int?;
            if (!i.HasValue)
            {
                return null;
            }

            return Math.Round((double)i.Value / 100, 2);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed double is taken back; a decimal or a string gives null.
            var d = value as double?;
            if (!d.HasValue)
            {
                return null;
            }

            // Math.Round sends halves to the nearest even whole number before the cast to int.
            return (int)Math.Round(d.Value * 100);
        }
    }
}
