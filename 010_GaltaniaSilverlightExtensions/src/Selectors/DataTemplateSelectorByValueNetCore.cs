using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Galtania.Silverlight.Extensions.Helpers;
using System;
using System.Windows.Data;

namespace Galtania.Silverlight.Extensions.Selectors
{
    /// <summary>
    /// <para>Selector for templates depending on the state of the object property defined in <see cref="ValuePath"/>.</para>
    /// <para>Use when the object property is not enumerated.</para>
    /// </summary>
    /// <remarks>
    /// <para>Used in this way, when the object property defined in <see cref="ValuePath"/> is the boolean <c>HasSelectedItems</c>:</para>
    /// <code>
    /// <![CDATA[
    /// <controls:DockStation.Controllers>
    ///     <toolkit:DockingBackgroundController/>
    ///     <controls:DockStation.TitleTemplateSelector>
    ///         <selectors:DataTemplateSelectorByValueNetCore ValuePath="HasSelectedItems">
    ///             <selectors:KeyedDataTemplate Key="true">
    ///                 <controls:DockStation.TitleTemplate>
    ///                     <DataTemplate>
    ///                         <DockPanel>
    ///                             <DockPanel.Resources>
    ///                                 <SeacResources:FilterConverter x:Key="converter"/>
    ///                             </DockPanel.Resources>
    ///                             <TextBlock DockPanel.Dock="Right">
    ///                                 <Hyperlink Click="Hyperlink_Click" Foreground="White" TextDecorations="None">
    ///                                     <Image Source="/Galtania.Innova.Client;component/Images/Navigation/selectAll16x16.png" Width="16" Height="16" Stretch="None" Margin="1,1,1,0" HorizontalAlignment="Right"/>
    ///                                 </Hyperlink>
    ///                                 <Hyperlink Click="Hyperlink_Click" Foreground="White" TextDecorations="None">
    ///                                     <Image Source="/Galtania.Innova.Client;component/Images/Navigation/closeMulti.png" Width="16" Height="16" Stretch="None" Margin="1,1,1,0" HorizontalAlignment="Right"/>
    ///                                 </Hyperlink>
    ///                             </TextBlock>
    ///                             <TextBlock Text="{Binding CaptionText}" Style="{DynamicResource TitleBorderTextStyle}" TextAlignment="Left" VerticalAlignment="Center" Margin="9,0,2,0"/>
    ///                         </DockPanel>
    ///                     </DataTemplate>
    ///                 </controls:DockStation.TitleTemplate>
    ///             </selectors:KeyedDataTemplate>
    ///         </selectors:DataTemplateSelectorByValueNetCore>
    ///     </controls:DockStation.TitleTemplateSelector>
    /// </controls:DockStation.Controllers>
    /// ]]>
    /// </code>
    /// </remarks>
    [ContentProperty("Selectors")]
    public class DataTemplateSelectorByValueNetCore : DataTemplateSelector, IValueConverter, IDataTemplateSelector
    {
        private readonly List<IDataTemplateSelector> _Selectors = new List<IDataTemplateSelector>();

        /// <summary>
        /// Gets the children selectors.
        /// </summary>
        /// <value>
        /// The selectors.
        /// </value>
        public List<IDataTemplateSelector> Selectors
        {
            get { return this._Selectors; }
        }

        /// <summary>
        /// Gets or sets the default template.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public DataTemplate Default { get; set; }

        /// <summary>
        /// Gets or sets the path to take values from.
        /// </summary>
        /// <value>
        /// The path to the value.
        /// </value>
        public string ValuePath { get; set; }

        /// <summary>
        /// When overridden in a derived class, returns a <see cref="T:System.Windows.DataTemplate" /> based on custom logic.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns>
        /// Returns a <see cref="T:System.Windows.DataTemplate" /> or null. The default value is null.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return this.SelectTemplate(item);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return this.SelectTemplate(value, null);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <exception cref="System.NotSupportedException">Does not support ConvertBack.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the template.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <returns></returns>
        public DataTemplate SelectTemplate(object value)
        {
            if (!string.IsNullOrEmpty(this.ValuePath))
            {
                if (value == null)
                {
                    return this.Default;
                }

                value = value.Evaluate(this.ValuePath);
            }

            return this._Selectors
                .Select(provider => provider.SelectTemplate(value))
                .FirstOrDefault(template => template != null) ?? this.Default;
        }
    }
}
