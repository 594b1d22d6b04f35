/*
 * Markup extension that yields a fixed double, set through the constructor or the Value property;
 * ProvideValue ignores the service provider and returns the value boxed as a double.
 */
using System;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class DoubleExtension : MarkupExtension
    {
        #region Constructors

        public DoubleExtension()
        {
        }

        public DoubleExtension(double value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        public double Value { get; set; }

        #endregion

        #region Overrides of MarkupExtension

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Value;
        }

        #endregion
    }
}
