/*
 * Code-behind for a prompt with a label and a text box. Enter closes it with Ok and Escape with
 * Cancel, and the text box takes focus once the dialog is shown.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Galtania.SLFramework.Windows.Dialogs
{
	public partial class InputBox : OKCancelDialogContent
	{
		public InputBox()
			: this( null, "Eingabe:", string.Empty )
		{
		}

		public InputBox(string? title, string? valueDescription, string initialValue)
			: this( title, valueDescription, initialValue, null )
		{
		}

		public InputBox(string? title, string? valueDescription, string initialValue, IEnumerable<string>? predefinedValues)
			: base()
		{
			this.InitializeComponent();

			this.Title = title;

			// A null description or initial value is shown as empty text.
			this.lblValueDescription.Text = valueDescription ?? string.Empty;

			this.tbValue.Text = initialValue ?? string.Empty;
		}

		public string Value {
			get { return ( this.tbValue.Text ); }
		}

		private void tbValue_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Enter) {
				// Marking the key handled keeps it from bubbling further once the dialog closes;
				// other keys are ignored.
				e.Handled = true;
				this.Close(DialogResults.Ok);
			}
			else if(e.Key == Key.Escape) {
				e.Handled = true;
				this.Close(DialogResults.Cancel);
			}
		}

		protected override void OnShown()
		{
			// Focus is requested after the base shows the dialog.
			base.OnShown();

			this.tbValue.Focus();
		}
	}
}
