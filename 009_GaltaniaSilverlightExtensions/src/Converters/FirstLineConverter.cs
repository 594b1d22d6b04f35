/*
 * Cuts text down to its first line for display, adds an ellipsis when more text followed, and can
 * also cut that line at a marker passed as the parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class FirstLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string cut = parameter as string;
            string str = null;
            if (null != value)
            {
                // Non-string values are shown through ToString, and a null value returns null.
                str = value as string ?? value.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    // Either line-break character ends the first line; text without a break comes
                    // back whole and gets no ellipsis.
                    int i = str.IndexOfAny(new[] { '\n', '\r' });
                    if (i >= 0)
                    {
                        str = str.Remove(i);
                        if (!string.IsNullOrEmpty(cut))
                        {
                            i = str.IndexOf(cut);
                            // The marker is ignored at position 0; "Ab - cd\nef" with " - " gives
                            // "Ab...".
                            if (i > 0)
                            {
                                str = str.Remove(i);
                            }
                        }
                        str += "...";
                    }
                }
            }
            return str;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("Cannot convert back from first line to whole data. Should I guess?");
        }
    }
}
