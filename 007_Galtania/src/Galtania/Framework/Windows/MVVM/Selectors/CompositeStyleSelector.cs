using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a collection of style selectors.
    /// </summary>
    [ContentProperty(nameof(Selectors))]
    public class CompositeStyleSelector : StyleSelector, IValueConverter
    {
        /// <summary>
        /// Gets the collection of style selectors.
        /// </summary>
        public List<StyleSelector> Selectors { get { return _Selectors; } }
        private readonly List<StyleSelector> _Selectors = new List<StyleSelector>();
        /// <summary>
        /// Gets or sets the default style.
        /// </summary>
        public Style DefaultStyle { get; set; }
        /// <summary>
        /// Gets or sets the path to the member of the item to perform selection.
        /// </summary>
        public string ValueMemberPath { get; set; }
        public override Style SelectStyle(object item, DependencyObject container)
        {
            Style style = null;
            if (ValueMemberPath != null)
            {
                if (item == null) return DefaultStyle;
                item = GaltaniaMVVMObjectExtensions.GetValueUsingBinding(item, ValueMemberPath);
            }
            foreach (var selector in Selectors)
            {
                style = selector.SelectStyle(item, container);
                if (style != null) break;
            }
            if (style == null)
            {
                style = DefaultStyle;
            }
            return style;
        }
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return SelectStyle(value, null);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new System.NotSupportedException(); }
    }
}
