/*
 * Clicking the control opens a modal Telerik RadWindow with a new ColorEditorDialog. The dialog's
 * SelectedColor is two-way bound to this control's SelectedColor, so the color chosen there flows
 * back into the property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace Galtania.Silverlight.Extensions.Controls
{
    public class ColorPickerControl : ContentControl
    {
        public ColorPickerControl()
        {
            this.DefaultStyleKey = typeof (ColorPickerControl);
        }

        /// <summary>
        /// Registered without metadata, so there is no change callback and the value starts as the
        /// default Color.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof (Color),
                                                                                                      typeof (ColorPickerControl),
                                                                                                      null);

        public Color SelectedColor
        {
            get { return (Color) GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            ColorEditorDialog dialog = new ColorEditorDialog();
            // Sourced on this control, so the dialog opens showing the current color and writes
            // its choice back here.
            dialog.SetBinding(ColorEditorDialog.SelectedColorProperty, new Binding("SelectedColor") { Source = this, Mode = BindingMode.TwoWay });
            RadWindow window = new RadWindow();
            window.Content = dialog;
            window.Header = "Farbauswahl";
            window.ShowDialog();

        }
    }
}
