using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a selector that constructs template for an item based on its item type name.
    /// </summary>
    [ContentProperty(nameof(DataTemplate))]
    public class DataTemplateSelectorByTypeName : DataTemplateSelector, IEnumerable<System.Windows.DataTemplate>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets or sets the name of the item type.
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// Gets or sets an arbitrary <see cref="System.Windows.DataTemplate"/> logical tree to use.
        /// </summary>
        public System.Windows.DataTemplate DataTemplate { get; set; }
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            if (item == null) return null;
            if (item.GetType().Name != TypeName) return null;
            return DataTemplate;
        }
        public IEnumerator<System.Windows.DataTemplate> GetEnumerator()
        {
            if (DataTemplate != null) yield return DataTemplate;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
