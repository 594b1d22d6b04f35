/*
 * Turns integer codes into German label text through three lookup tables, and the binding
 * parameter picks the table. Each instance fills three ObjectToObjectConverter objects from its
 * own tables in the constructor. Both directions hand off to the converter chosen by
 * GetConverterForType and pass value, target type, parameter and culture through unchanged.
 * Parameter 0 selects the divisibility table, 1 the divisibility type table and 2 the break-line
 * type table; any other parameter throws InvalidOperationException, and the handling of codes
 * missing from a table is left to ObjectToObjectConverter.
 */
using System.Collections.Generic;
using System.Windows;
using Galtania.Framework.Windows.MVVM.Converters;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Converters
{
    public class GelbeListeTextConverter : IValueConverter
    {
        /// <summary>
        /// Codes 0 to 4 for parameter 0: 0 and 1 give plain text, and 2 to 4 name the number of
        /// parts.
        /// </summary>
        private readonly List<ObjectPair> _divisibilityMappings = new List<ObjectPair>
                                                                      {
                                                                          new ObjectPair
                                                                              {
                                                                                  // First holds the code as a boxed int and Second
                                                                                  // holds the text for it.
                                                                                  First = 0,
                                                                                  Second = "Nicht teilbar"
                                                                              },
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 1,
                                                                                  Second = "Teilbar"
                                                                              },
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 2,
                                                                                  Second = "In 2 Teile teilbar"
                                                                              },
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 3,
                                                                                  Second = "In 3 Teile teilbar"
                                                                              },
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 4,
                                                                                  Second = "In 4 Teile teilbar"
                                                                              },
                                                                      };

        /// <summary>
        /// Only codes 1 and 2 are listed for parameter 1; there is no entry for 0, unlike the table
        /// above.
        /// </summary>
        private readonly List<ObjectPair> _divisibilityTypeMappings = new List<ObjectPair>
                                                                      {
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 1,
                                                                                  Second = "in gleiche Dosen"
                                                                              },
                                                                          new ObjectPair
                                                                              {
                                                                                  First = 2,
                                                                                  Second = "zum erleichterten Schlucken"
                                                                              },
                                                                      
                                                                      };

        /// <summary>
        /// Codes 1 to 3 for parameter 2.
        /// </summary>
        private readonly List<ObjectPair> _divisibilityBreaklineTypeMappings = new List<ObjectPair>
                                                                                    {
                                                                                        new ObjectPair
                                                                                            {
                                                                                                First = 1,
                                                                                                Second = "Bruchkerbe"
                                                                                            },
                                                                                        new ObjectPair
                                                                                            {
                                                                                                First = 2,
                                                                                                Second = "Schmuckkerbe"
                                                                                            },
                                                                                        new ObjectPair
                                                                                            {
                                                                                                First = 3,
                                                                                                Second =
                                                                                                    "Kreuzbruchkerbe"
                                                                                            },                                                                                    
                                                                                    };

        /// <summary>
        /// There is one readonly converter per table, filled once per instance, so every binding
        /// that shares an instance also shares these mappings.
        /// </summary>
        private readonly ObjectToObjectConverter _divisibilityConverter = new ObjectToObjectConverter();
        private readonly ObjectToObjectConverter _divisibilityTypeConverter = new ObjectToObjectConverter();
        private readonly ObjectToObjectConverter _divisibilityBreaklineTypeConverter = new ObjectToObjectConverter();

        public GelbeListeTextConverter()
        {
            // The tables are only copied into each converter's Mappings here; the lists are not
            // read anywhere else in this class.
            _divisibilityConverter.Mappings.AddRange(_divisibilityMappings);
            _divisibilityTypeConverter.Mappings.AddRange(_divisibilityTypeMappings);
            _divisibilityBreaklineTypeConverter.Mappings.AddRange(_divisibilityBreaklineTypeMappings);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast reaches the IValueConverter methods, and the same parameter that chose the
            // table is passed on to the inner converter.
            return ((IValueConverter)GetConverterForType(parameter)).Convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse lookup goes through the same table choice, so a two-way binding needs
            // the same parameter in both directions.
            return ((IValueConverter)GetConverterForType(parameter)).ConvertBack(value, targetType, parameter, culture);
        }

        private ObjectToObjectConverter GetConverterForType(object parameter)
        {
            int converterType;
            // The parameter is parsed from its ToString form, so both the int 2 and the string "2"
            // select the third table; a null parameter becomes a null string, which TryParse
            // rejects, and so reaches the second exception.
            if (Int32.TryParse(parameter != null ? parameter.ToString() : null, out converterType))
            {
                switch (converterType)
                {
                    case 0:
                        return _divisibilityConverter;
                    case 1:
                        return _divisibilityTypeConverter;
                    case 2:
                        return _divisibilityBreaklineTypeConverter;
                    default:
                        // A number outside 0 to 2, such as "5", ends here.
                        throw new InvalidOperationException("Unbekannte Konverterart über parameter übergeben");
                }
            }
            else
                throw new InvalidOperationException("Keiner Konverterart über parameter übergeben");
        }
    }
}
