/*
 * Maps an int that holds red in its lowest byte, green in the next and blue in the third to an
 * opaque colour. It returns a Color when targetType is Color and a SolidColorBrush otherwise, and
 * packs a brush or colour back the same way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class IntValueToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Color? color = null;

            var intValueRgb = value as int?;
            // Null and 0 both return null rather than black.
            if (intValueRgb != null && intValueRgb != 0)
            {
                // For example, 0x00FF80 gives R 0x80, G 0xFF and B 0.
                color = Color.FromArgb(255, (byte)(intValueRgb.Value & 0xFF), (byte)((intValueRgb.Value & 0xFF00) >> 8), (byte)((intValueRgb.Value & 0xFF0000) >> 16));
            }
            if (color != null)
            {
                return targetType == typeof(Color) ? (object)color : new SolidColorBrush(color.Value);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The brush case is tried first; null from it means the value was not a
            // SolidColorBrush.
            int? returnValue = ConvertBack(value as SolidColorBrush);
            if (returnValue != null)
            {
                return returnValue;
            }

            var color = value as Color?;
            if (color != null)
            {
                // Alpha is dropped; R 1, G 2, B 3 packs to 3*65536 + 2*256 + 1 = 197121.
                return (color.Value.B << 16) + (color.Value.G << 8) + color.Value.R;
            }

            throw new InvalidOperationException("kein SolidColorBrush oder Color.");
        }

        public static int? ConvertBack(System.Windows.Media.SolidColorBrush brush)
        {
            int? value = null;
            if (brush != null)
            {
                value = (brush.Color.B << 16) + (brush.Color.G << 8) + brush.Color.R;
            }
            return value;
        }
    }
}
