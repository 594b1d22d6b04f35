/*
 * Markup extension that takes a compare value, an equal value and a not-equal value from XAML and
 * hands them to an EqualityToObjectConverter.
 */
using System;
using System.Windows.Markup;
using Galtania.Framework.Windows.MVVM.Converters;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class EqualityToObjectConverterExtension : MarkupExtension
    {
        public EqualityToObjectConverterExtension()
        {
        }

        public EqualityToObjectConverterExtension(object compareValue, object equalValue, object notEqualValue)
        {
            CompareValue = compareValue;
            EqualValue = equalValue;
            NotEqualValue = notEqualValue;
        }

        public object CompareValue
        {
            get;
            set;
        }

        public object EqualValue
        {
            get;
            set;
        }

        public object NotEqualValue
        {
            get;
            set;
        }

        /// <summary>
        /// Each call builds a new converter from the three values held at that moment, so later
        /// property changes on this extension do not reach converters already returned; the service
        /// provider is not used.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new EqualityToObjectConverter()
                   {
                       CompareValue = CompareValue,
                       EqualValue = EqualValue,
                       NotEqualValue = NotEqualValue
                   };
        }
    }
}
