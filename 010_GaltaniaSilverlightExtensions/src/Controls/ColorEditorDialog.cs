/*
 * The content of ColorPickerControl's "Farbauswahl" window: a colour palette and a preview of the
 * chosen colour (template in Themes/Generic.xaml). The picker binds SelectedColor two-way, so it
 * follows every choice at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ColorEditorDialog : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorEditorDialog), new PropertyMetadata(Colors.Black));

        public ColorEditorDialog()
        {
            DefaultStyleKey = typeof(ColorEditorDialog);
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }
    }
}
