/*
 * Long version of the hundredths conversion: a long amount becomes a decimal with two places, and
 * a decimal or a string parsed in the binding culture comes back as a long.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class LongCurrencyConverter : IValueConverter
    {
        public static readonly LongCurrencyConverter Instance = new LongCurrencyConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var i = value as long?;
            if (!i.HasValue)
            {
                return null;
            }

            // 1234 gives 12.34.
            return Math.Round(i.Value / 100.0m, 2);
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var d = value as decimal?;

            if (!d.HasValue)
            {
                if (value is string)
                {
                    decimal parsed;
                    // Parsing uses NumberStyles.Number with the binding culture; unparsable text
                    // and other types give null.
                    if (decimal.TryParse((string)value, NumberStyles.Number, culture, out parsed))
                    {
                        d = parsed;
                    }
                }

                if (!d.HasValue)
                {
                    return null;
                }
            }

            // Halves round to even, so 0.005 becomes 0.5 and then 0; ToInt64 throws
            // OverflowException beyond the long range.
            return decimal.ToInt64(Math.Round(d.Value * 100.0m));
        }
    }
}
