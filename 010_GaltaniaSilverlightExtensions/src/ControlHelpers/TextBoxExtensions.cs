/*
 * Switches a TextBox between editable and read-only display in one call.
 */
namespace Galtania.Silverlight.Extensions.ControlHelpers
{
	using System.Windows.Controls;
	using System.Windows.Media;

    public static class TextBoxExtensions
    {
       public static void SetEnabled
			(
				this TextBox textBox,
				bool isEditable
			)
		{
			// A read-only box also leaves the tab order and gets gray text; an editable one gets
			// black text, replacing any earlier foreground.
			textBox.IsReadOnly = !isEditable;
			textBox.IsTabStop = isEditable;
			if (isEditable == true)
			{
				textBox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
			}
			else
			{
				textBox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray);
			}
		}
    }
}
