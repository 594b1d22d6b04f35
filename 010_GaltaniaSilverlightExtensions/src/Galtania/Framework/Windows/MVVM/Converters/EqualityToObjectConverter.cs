/*
 * Returns EqualValue when the bound value equals CompareValue and NotEqualValue otherwise
 * (e.g. Visible for one state, Collapsed for all others). ConvertBack gives CompareValue for
 * EqualValue and leaves the source alone for anything else.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Framework.Windows.MVVM.Converters
{
    public class EqualityToObjectConverter : IValueConverter
    {
        public object CompareValue { get; set; }

        public object EqualValue { get; set; }

        public object NotEqualValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = ConverterValues.AreEqual(value, CompareValue) ? EqualValue : NotEqualValue;
            return result.ToType(targetType, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConverterValues.AreEqual(value, EqualValue) ? CompareValue.ToType(targetType, culture) : Binding.DoNothing;
        }
    }
}
