using System;
using System.Windows.Data;
using Telerik.Windows.Documents.Model;

namespace Galtania.Framework.Silverlight.Extensions.Converters
{
    /// <summary>
    /// Klasse die einen String in ein RadDocument umwandelt
    /// <para>
    /// BSP: 
    /// <Style TargetType="{x:Type documents:RadRichTextBox}">
    ///     <Setter Property="Document" Value="{Binding RelativeSource={RelativeSource Self}, Path=DataContext, Converter={StaticResource stringToDocumentConverter}}" />
    ///     <Setter Property="Focusable" Value="False" />
    /// </Style>
    /// </para>
    /// </summary>
    public class TextToRadDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string text = value as string;

            RadDocument document = new RadDocument();
            if (!String.IsNullOrEmpty(text))
            {
                Section section = new Section();
                Paragraph paragraph = new Paragraph();
                paragraph.Inlines.Add(new Span() { Text = text });
                section.Blocks.Add(paragraph);
                document.Sections.Add(section);
            }
            return document;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

   
    }
}
