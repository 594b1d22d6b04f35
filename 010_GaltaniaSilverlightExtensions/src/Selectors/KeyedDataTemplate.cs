using System;
using System.Windows;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.Selectors
{
    /// <summary>
    /// Using this class, the data template can be defined using the content property.
    /// This can be used for example in <see cref="DataTemplateSelectorByValueNetCore"/>.
    /// </summary>
    [ContentProperty("DataTemplate")]
    public class KeyedDataTemplate : IDataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the value that must be passed to the <see cref="SelectTemplate"/> method to make <see cref="KeyedDataTemplate"/> return the value of the <see cref="KeyedDataTemplate.DataTemplate"/> property.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public object Key { get; set; }

        /// <summary>
        /// Gets or sets the data template.
        /// </summary>
        /// <value>
        /// The data template.
        /// </value>
        public DataTemplate DataTemplate { get; set; }

        /// <summary>
        /// Returns the template using the set data template.
        /// </summary>
        /// <param name="value">The key, like "requierd" or "editing".</param>
        /// <returns></returns>
        public DataTemplate SelectTemplate(object value)
        {
            if (!Object.Equals(this.Key, value))
            {
                return null;
            }

            return this.DataTemplate;
        }
    }
}
