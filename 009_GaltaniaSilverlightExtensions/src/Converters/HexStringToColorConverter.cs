/*
 * Converts between hex colour text and a nullable Color; null or empty text and a missing colour
 * both give null. Parsing is left to ColorHelper.FromHexString and formatting to Color.ToString.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Galtania.Silverlight.Extensions.Helpers;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class HexStringToColorConverter : IValueConverter
    {
        public static Color? Convert(string hexColorString)
        {
            if (string.IsNullOrEmpty(hexColorString))
            {
                return null;
            }

            return ColorHelper.FromHexString(hexColorString);
        }

        public static string ConvertBack(Color? color)
        {
            if (!color.HasValue)
            {
                return null;
            }

            return color.Value.ToString();
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string arrives here as null and so converts to null instead of
            // throwing.
            return Convert(value as string);
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a boxed Color also gives null.
            return ConvertBack(value as Color?);
        }

        #endregion
    }
}
