using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a selector that constructs template for an item based on its item value.
    /// </summary>
    [ContentProperty(nameof(DataTemplate))]
    public class DataTemplateSelectorByValue : DataTemplateSelector, IEnumerable<System.Windows.DataTemplate>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets or sets the value of an existing item.
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// Gets or sets an arbitrary <see cref="System.Windows.DataTemplate"/> logical tree to use.
        /// </summary>
        public System.Windows.DataTemplate DataTemplate { get; set; }
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            if (item == null) return null;
            if (!object.Equals(item, Value)) return null;
            return DataTemplate;
        }
        public IEnumerator<System.Windows.DataTemplate> GetEnumerator()
        {
            if (DataTemplate != null) yield return DataTemplate;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
