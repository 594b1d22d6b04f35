using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.Selectors
{
    /// <summary>
    /// Selector for template depending on the object type
    /// </summary>
    [ContentProperty("DataTemplate")]
    public class DataTemplateSelectorByType : DataTemplateSelector, IDataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the type the target should have.
        /// </summary>
        /// <value>
        /// The type of the target.
        /// </value>
        public Type TargetType { get; set; }

        /// <summary>
        /// Gets or sets the data template.
        /// </summary>
        /// <value>
        /// The data template.
        /// </value>
        public DataTemplate DataTemplate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to accept subclasses of the <see cref="TargetType"/> type.
        /// </summary>
        /// <value>
        ///   <c>true</c> if subclasses should be accepted; otherwise, <c>false</c>.
        /// </value>
        public bool AcceptSubclasses { get; set; }

        /// <summary>
        /// Returns the template.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <returns></returns>
        public DataTemplate SelectTemplate(object value)
        {
            if (TargetType == null)
            {
                return DataTemplate;
            }

            if (value == null)
            {
                return null;
            }

            Type valueType = (value is Type) ? (Type)value : value.GetType();

            if ((AcceptSubclasses && TargetType.IsAssignableFrom(valueType)) || (AcceptSubclasses == false && TargetType == valueType))
            {
                return DataTemplate;
            }

            return null;
        }
    }
}
