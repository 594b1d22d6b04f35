/*
 * Shows an element when a bound integer appears in the visible list of the parameter; every other
 * case, non-int values included, collapses it. The parameter is split on semicolons, with the
 * visible list in the first field and a collapsed list in the third.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class IndexVisibilityCoverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, the parameter "1,2;;5" gives visible {1,2} and collapsed {5}, so a
            // value of 2 is Visible while 5 and 7 are Collapsed.
            List<int> visible = GetList(parameter, 1), collapsed = GetList(parameter, 3);

            var returnVisibility = Visibility.Collapsed;

            if (value is int)
            {
                if (visible.Contains((int)value))
                    returnVisibility = Visibility.Visible;
                else if (collapsed.Contains((int)value))
                    returnVisibility = Visibility.Collapsed;
            }

            return returnVisibility;
        }

        private static List<int> GetList(object parameter, int minLength)
        {
            List<int> result = new List<int>();

            // The parameter must not be null, since ToString is called on it; entries that do not
            // parse as integers are skipped.
            String[] fields = parameter.ToString().Split(';');

            if (fields.Length >= minLength)
                foreach (var val in fields[minLength - 1].Split(','))
                {
                    int value = 0;
                    if (Int32.TryParse(val, out value))
                        result.Add(value);
                }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
