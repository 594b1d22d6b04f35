using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a selector that constructs style for an item based on its item type name.
    /// </summary>
    [ContentProperty(nameof(Style))]
    public class StyleSelectorByTypeName : StyleSelector
    {
        /// <summary>
        /// Gets or sets the name of the item type.
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// Gets or sets an arbitrary <see cref="Style"/> logical to use.
        /// </summary>
        public Style Style { get; set; }
        /// <summary>
        /// Gets the collection of style selectors.
        /// </summary>
        public List<StyleSelector> Selectors { get { return _Selectors; } }
        private readonly List<StyleSelector> _Selectors = new List<StyleSelector>();
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item == null) return null;
            if (item.GetType().Name != TypeName) return null;
            foreach (var selector in Selectors)
            {
                var style = selector.SelectStyle(item, container);
                if (style != null)
                {
                    return style;
                }
            }
            return Style;
        }
    }
}
