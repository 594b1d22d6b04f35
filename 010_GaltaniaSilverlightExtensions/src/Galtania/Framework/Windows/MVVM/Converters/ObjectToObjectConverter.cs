/*
 * Maps values through a list of pairs: Convert looks the value up among the First values and
 * returns the Second of the matching pair, ConvertBack the other way round. A value without a
 * pair converts to null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Galtania.Framework.Windows.MVVM.Converters
{
    public class ObjectToObjectConverter : IValueConverter
    {
        public ObjectToObjectConverter()
        {
            Mappings = new List<ObjectPair>();
        }

        public List<ObjectPair> Mappings { get; private set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObjectPair pair = Mappings.FirstOrDefault(item => ConverterValues.AreEqual(item.First, value));
            return pair != null ? pair.Second.ToType(targetType, culture) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObjectPair pair = Mappings.FirstOrDefault(item => ConverterValues.AreEqual(item.Second, value));
            return pair != null ? pair.First.ToType(targetType, culture) : null;
        }
    }
}
