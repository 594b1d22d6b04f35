/*
 * Supplies dialog content whose two XAML buttons each store a result code and a text value on the
 * inherited DialogContent members, then close the dialog.
 */
namespace Galtania.SLFramework.Windows
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// This represents a entity that can act as the content of a dialog.
    /// </summary>
    /// <remarks>This is a showcase implementation to illustrate how to implement a own
    /// <see cref="DialogContent"/> implementation. Such implementations can be used for
    /// any <see cref="WindowManager"/> when showing dialogs using <see cref="WindowManager.ShowDialog(DialogContent)"/>.
    /// </remarks>
    public partial class SampleDialogContent : DialogContent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleDialogContent"/> class.
        /// </summary>
        public SampleDialogContent()
        {
            // Builds the XAML button row and hooks its Click events to the two handlers below;
            // without this call the content shows no buttons.
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the click on the OK button.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The arguments <see cref="RoutedEventArgs"/>.</param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Result and text are assigned before Close so they are already in place when the
            // dialog closes.
            this.DialogResult = DialogResults.Ok;
            this.ResultData = "OK";
            this.Close();
        }

        /// <summary>
        /// Handles the click on the Cancel button.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The arguments <see cref="RoutedEventArgs"/>.</param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the OK handler, with the cancel result code and its own text value.
            this.DialogResult = DialogResults.Cancel;
            this.ResultData = "ABBRUCH";
            this.Close();
        }
    }
}
