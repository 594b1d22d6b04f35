using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a selector that constructs style for an item based on its item value.
    /// </summary>
    [ContentProperty(nameof(Style))]
    public class StyleSelectorByValue : StyleSelector
    {
        /// <summary>
        /// Gets or sets the value of an existing item.
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// Gets or sets the path to the member of the item to perform selection.
        /// </summary>
        public string ValueMemberPath { get; set; }
        /// <summary>
        /// Gets or sets an arbitrary <see cref="Style"/> logical to use.
        /// </summary>
        public Style Style { get; set; }
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item == null) return null;
            if (!string.IsNullOrEmpty(ValueMemberPath))
            {
                item = GaltaniaMVVMObjectExtensions.GetValueUsingBinding(item, ValueMemberPath);
                if (item == null) return null;
            }
            if (!object.Equals(item, Value)) return null;
            return Style;
        }
    }
}
