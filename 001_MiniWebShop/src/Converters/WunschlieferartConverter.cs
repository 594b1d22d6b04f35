/*
 * Converts between PatientWunschLieferart values and the key/value entries of
 * Patient.AlleLieferarten for data binding. Convert maps an enum value to its entry. ConvertBack
 * accepts the entry's display text, the entry itself or a bare enum value and returns the enum
 * key, with null for anything else.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MiniWebShop.ShopService;

namespace MiniWebShop.Converters
{
    public class WunschlieferartConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is PatientWunschLieferart)
            {
                // First throws when no entry carries this key.
                return Patient.AlleLieferarten.First(item => item.Key == (PatientWunschLieferart)value);
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                // The display text must match exactly, case included.
                return Patient.AlleLieferarten.Where(item => string.Equals(item.Value, (string)value)).Select(item => (object)item.Key).FirstOrDefault();
            }
            var res = value as KeyValuePair<PatientWunschLieferart, string>?;
            if (res.HasValue) return res.Value.Key;
            if (value is PatientWunschLieferart) return value;
            return null;
        }
    }
}
