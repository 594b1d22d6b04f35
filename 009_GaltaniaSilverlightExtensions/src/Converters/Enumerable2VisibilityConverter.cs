/*
 * Maps a bound sequence to Visible when it yields at least one element, and to Collapsed when it
 * is empty, null or not enumerable.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class Enumerable2VisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var collection = value as IEnumerable;
            // Only the first MoveNext is checked, so the sequence is never walked to its end; a
            // non-empty string also counts as a non-empty sequence.
            if (collection != null && collection.GetEnumerator().MoveNext())
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
