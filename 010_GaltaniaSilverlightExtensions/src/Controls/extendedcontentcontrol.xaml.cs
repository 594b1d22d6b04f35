using System.Windows;
using System.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ExtendedContentControl : ContentControl
    {
        /// <summary>
        /// The dependency property for <see cref="ContentTemplateSelector"/>.
        /// </summary>
        public static readonly DependencyProperty ContentTemplateSelectorProperty =
            DependencyProperty.Register("ContentTemplateSelector", typeof(DataTemplateSelector),
            typeof(ExtendedContentControl), new PropertyMetadata(contentTemplateSelectorChanged));

        ///<summary>
        ///Gets or sets a Data Template Selector that picks the content template whenever the content or the selector changes.
        ///</summary>
        /// <remarks>This should not be confused with either <seealso cref="P:System.Windows.Controls.ContentControl.ContentTemplate"/>
        /// or <seealso cref="P:System.Windows.Controls.ContentControl.ContentTemplateSelector"/>.</remarks>
        public DataTemplateSelector ContentTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }

        private static void contentTemplateSelectorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var c = (ExtendedContentControl)o;
            if (c.ContentTemplateSelector != null)
            {
                c.ContentTemplate = c.ContentTemplateSelector.SelectTemplate(c.Content, c);
            }
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            if (this.ContentTemplateSelector != null)
			{
                this.ContentTemplate = this.ContentTemplateSelector.SelectTemplate(newContent, this);
			}
        }
    }
}
