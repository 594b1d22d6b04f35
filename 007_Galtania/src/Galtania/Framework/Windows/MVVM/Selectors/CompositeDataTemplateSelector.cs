using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Galtania.Framework.Windows.MVVM.Selectors
{
    /// <summary>
    /// Represents a collection of data template selectors.
    /// </summary>
    [ContentProperty(nameof(Selectors))]
    public class CompositeDataTemplateSelector : DataTemplateSelector, IValueConverter, IEnumerable<System.Windows.DataTemplate>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets the collection of data template selectors.
        /// </summary>
        public List<DataTemplateSelector> Selectors { get { return _Selectors; } }
        private readonly List<DataTemplateSelector> _Selectors = new List<DataTemplateSelector>();
        /// <summary>
        /// Gets or sets the default data template.
        /// </summary>
        public System.Windows.DataTemplate DefaultTemplate { get; set; }
        /// <summary>
        /// Gets or sets the path to the member of the item to perform selection.
        /// </summary>
        public string ValueMemberPath { get; set; }
        /// <summary>
        /// Gets the name of the type of the item to perform selection.
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// Gets the specific value of the item to perform selection.
        /// </summary>
        public object Value { get; set; }
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            if (TypeName != null)
            {
                if (item == null) return null;
                if (item.GetType().Name != TypeName) return null;
            }
            if (Value != null)
            {
                if (!object.Equals(item, Value)) return null;
            }
            System.Windows.DataTemplate template = null;
            if (ValueMemberPath != null)
            {
                if (item == null) return DefaultTemplate;
                item = GaltaniaMVVMObjectExtensions.GetValueUsingBinding(item, ValueMemberPath);
            }
            foreach (var selector in Selectors)
            {
                template = selector.SelectTemplate(item, container);
                if (template != null) break;
            }
            if (template == null)
            {
                template = DefaultTemplate;
            }
            return template;
        }
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return SelectTemplate(value, null);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new System.NotSupportedException(); }
        public IEnumerator<System.Windows.DataTemplate> GetEnumerator() { throw new System.NotSupportedException(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { throw new System.NotSupportedException(); }
    }
}
