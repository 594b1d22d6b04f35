/*
 * Markup extension that yields a fixed int, set through the constructor or the Value property;
 * ProvideValue ignores the service provider and returns the value boxed as an int.
 */
using System;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class Int32Extension : MarkupExtension
    {
        #region Constructors

        public Int32Extension()
        {
        }

        public Int32Extension(int value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        public int Value { get; set; }

        #endregion

        #region Overrides of MarkupExtension

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Value;
        }

        #endregion
    }
}
