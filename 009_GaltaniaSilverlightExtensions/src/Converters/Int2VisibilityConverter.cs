/*
 * Makes an element visible when a bound int lies in an inclusive range read from a string
 * parameter, or, when there is no string parameter, when the int is positive; values that are not
 * ints collapse.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class Int2VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                var intVal = (int)value;
                bool visible = false;
                if (parameter is string)
                {
                    var temp = ((string)parameter).Split(";".ToCharArray());
                    int from = 0, to = 0;
                    // One field sets only the lower bound, so "5" shows 5 and above; an unparsable
                    // field leaves no lower bound.
                    if (temp.Length == 1)
                    {
                        to = Int32.MaxValue;
                        if (!Int32.TryParse(temp[0], out from))
                        {
                            from = Int32.MinValue;
                        }
                    }
                    else if (temp.Length == 2)
                    {
                        // Two fields bound both ends, and a blank or unparsable field leaves that
                        // end open: "5;10" shows 5 to 10, and ";10" shows everything up to 10.
                        if (!Int32.TryParse(temp[0], out from))
                        {
                            from = Int32.MinValue;
                        }
                        if (!Int32.TryParse(temp[1], out to))
                        {
                            to = Int32.MaxValue;
                        }
                    }
                    // With three or more fields both bounds stay 0, so only the value 0 is
                    // visible.
                    visible =  from <= intVal && intVal <= to;
                }
                else
                {
                    visible = intVal > 0;
                }

                return visible ? Visibility.Visible : Visibility.Collapsed;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("Rückkonvertierung wird von diesem Konverter nicht unterstützt");
        }
    }
}
