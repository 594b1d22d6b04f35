/*
 * Provides an inline dialog that starts collapsed, becomes visible through Show and reports its
 * outcome through the Closed event. Closing does not hide the control, so the Closed handler must
 * call Hide. CanOK and CanCancel control whether the template's buttons are visible.
 * IsOKButtonEnabled and IsCancelButtonEnabled control whether they are enabled. All four may be
 * set before the template is applied; OnApplyTemplate applies their current values once the
 * buttons exist.
 */
using System.Windows;

namespace Galtania.Silverlight.Extensions.Controls
{
	using System;
	using System.Windows.Controls;
	using System.Windows.Markup;

	/// <summary>
	/// Represents a PopupDialog control
	/// </summary>
	[TemplatePart(Name = "okButton", Type = typeof(Button))]
	[TemplatePart(Name = "cancelButton", Type = typeof(Button))]
	[TemplatePart(Name = "dialogContent", Type = typeof(ContentPresenter))]
	[ContentProperty("Content")]
	[Obsolete("Use OKCancelDialogContent and new WindowPage.OpenRootPageDialog() method")]
	public class PopupDialog : ContentControl
	{
		private Button btnOK;
		private Button btnCancel;

		#region Public methodes
		/// <summary>
		/// Unknown is the zero value; the dialog's own close paths report only OK or Cancel.
		/// </summary>
		public enum DialogResults
		{
			Unknown = 0,
			OK = 1,
			Cancel = 2
		}

		public class PopupDialogClosedEventArgs : EventArgs
		{
			public DialogResults DialogResult { get; protected set; }

			public PopupDialogClosedEventArgs(DialogResults dialogResult)
			{
				this.DialogResult = dialogResult;
			}
		}
		
		#endregion

		#region Events and hosting methodes

		protected virtual void OnShown()
		{
			this.Shown(this, EventArgs.Empty);
		}

		public event EventHandler<PopupDialogClosedEventArgs> Closed;

		/// <summary>
		/// Initialised with an empty delegate, so OnShown can invoke it without a null check.
		/// Closed has no such default and is checked before raising.
		/// </summary>
		public event EventHandler<EventArgs> Shown = delegate { };
		#endregion

		/// <summary>
		/// Starts collapsed, so the dialog takes no layout space until Show is called.
		/// </summary>
		public PopupDialog()
		{
			this.DefaultStyleKey = typeof(PopupDialog);
			this.Visibility = Visibility.Collapsed;
		}

		#region Properties

		#region CanCancel
		/// <summary>
		/// Gets or sets a indicating whether the Cancel button should be visible or not.
		/// </summary>
		public bool CanCancel
		{
			get { return (bool)GetValue(CanCancelProperty); }
			set { SetValue(CanCancelProperty, value); }
		}

		/// <summary>
		/// Represents the Object that is used to back the CanCancel DependencyProperty.
		/// </summary>
		public static readonly DependencyProperty CanCancelProperty =
			DependencyProperty.Register("CanCancel", typeof(bool), typeof(PopupDialog), new PropertyMetadata(true, PopupDialog_CanCancelChanged));
		#endregion

		#region CanOK
		/// <summary>
		/// Gets or sets a indicating whether the OK button should be visible or not.
		/// </summary>
		public bool CanOK
		{
			get { return (bool)GetValue(CanOKProperty); }
			set { SetValue(CanOKProperty, value); }
		}

		/// <summary>
		/// Represents the Object that is used to back the CanOK DependencyProperty.
		/// </summary>
		public static readonly DependencyProperty CanOKProperty =
			DependencyProperty.Register("CanOK", typeof(bool), typeof(PopupDialog), new PropertyMetadata(true, PopupDialog_CanOKChanged));
		#endregion

		#region Title
		/// <summary>
		/// Gets or sets the popup dialog's title
		/// </summary>
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		/// <summary>
		/// Represents the Object that is used to back the Title DependencyProperty.
		/// </summary>
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register("Title", typeof(string), typeof(PopupDialog), new PropertyMetadata(null, null));
		#endregion

		#region IsOKButtonEnabled
		/// <summary>
		/// Plain fields rather than dependency properties. They keep the requested state while the
		/// template buttons are still null, and setDialogButtonStates pushes it to the buttons.
		/// </summary>
		private bool _IsOKButtonEnabled = true;
		public bool IsOKButtonEnabled
		{
			get { return this._IsOKButtonEnabled; }
			set { 
				this._IsOKButtonEnabled = value;
				this.setDialogButtonStates();
			}
		}
		#endregion

		#region IsCancelButtonEnabled
		private bool _IsCancelButtonEnabled = true;
		public bool IsCancelButtonEnabled
		{
			get { return this._IsCancelButtonEnabled; }
			set
			{
				this._IsCancelButtonEnabled = value;
				this.setDialogButtonStates();
			}
		}
		#endregion

		/// <summary>
		/// Skips any button that is not yet created. OnApplyTemplate calls this again, so earlier
		/// settings are not lost.
		/// </summary>
		private void setDialogButtonStates()
		{
			if (btnCancel != null)
			{
				btnCancel.IsEnabled = this._IsCancelButtonEnabled;
			}
			if (btnOK != null)
			{
				btnOK.IsEnabled = this._IsOKButtonEnabled;
			}
		}
		#endregion

		#region Property Changed notification methodes
		/// <summary>
		/// Before the template is applied the button is null and the change is only stored in the
		/// property. OnApplyTemplate later reads CanCancel to set the visibility.
		/// </summary>
		private static void PopupDialog_CanCancelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var newValue = (bool)e.NewValue;
			var senderControl = (PopupDialog)d;

			if (senderControl.btnCancel != null)
			{
				senderControl.btnCancel.Visibility = newValue ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		private static void PopupDialog_CanOKChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var newValue = (bool)e.NewValue;
			var senderControl = (PopupDialog)d;

			if (senderControl.btnOK != null)
			{
				senderControl.btnOK.Visibility = newValue ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		#endregion

		#region Override methodes

		public void SetDialogResult(DialogResults value)
		{
			OnClosed(value);
		}

		#endregion

		/// <summary>
		/// Shown is raised here only when the dialog is already visible and sized; otherwise it is
		/// deferred to the first layout pass that gives the dialog a real size, so handlers can
		/// rely on measured dimensions.
		/// </summary>
		public void Show()
		{
			bool alreadySized = this.Visibility == Visibility.Visible && this.ActualWidth > 0 && this.ActualHeight > 0;
			this.Visibility = Visibility.Visible;
			this.Focus();
			this.SizeChanged -= this.PopupDialog_SizeChanged;
			if (alreadySized)
			{
				this.OnShown();
				return;
			}
			this.SizeChanged += this.PopupDialog_SizeChanged;
		}

		/// <summary>
		/// Fires Shown once: the handler unsubscribes itself as soon as both width and height are
		/// positive. Zero-sized passes while the layout is still collapsed are ignored.
		/// </summary>
		private void PopupDialog_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (e.NewSize != Size.Empty 
				&& e.NewSize.Height > 0 
				&& e.NewSize.Width > 0)
			{
				this.SizeChanged -= this.PopupDialog_SizeChanged;
				this.OnShown();
			}
		}

		public void Hide()
		{
			this.Visibility = Visibility.Collapsed;
		}

		#region Visual states

		/// <summary>
		/// Unhooking the previous buttons first keeps a re-applied template from leaving stale
		/// buttons wired to this dialog. It also prevents duplicate Click handlers.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			if (btnOK != null)
			{
				btnOK.Click -= btnOK_Click;
			}

			if (btnCancel != null)
			{
				btnCancel.Click -= btnCancel_Click;
			}

			this.btnOK = this.GetTemplateChild("okButton") as Button;
			this.btnCancel = this.GetTemplateChild("cancelButton") as Button;

			this.btnOK.Click += this.btnOK_Click;
			this.btnCancel.Click += this.btnCancel_Click;

			this.btnCancel.Visibility = CanCancel ? Visibility.Visible : Visibility.Collapsed;
			this.btnOK.Visibility = CanOK ? Visibility.Visible : Visibility.Collapsed;

			this.setDialogButtonStates();
		}
		#endregion
		
		
		/// <summary>
		/// The parameterless overload reports OK.
		/// </summary>
		public void Close()
		{
			this.Close(DialogResults.OK);
		}

		public void Close(DialogResults result)
		{
			OnClosed(result);
		}

		/// <summary>
		/// Only raises the event. Visibility is unchanged, and each call raises Closed again, even
		/// when it is called more than once.
		/// </summary>
		protected virtual void OnClosed(DialogResults result)
		{
			if (this.Closed != null)
			{
				this.Closed(this, new PopupDialogClosedEventArgs(result));
			}
		}

		#region Handlers
		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			this.OnClosed(DialogResults.OK);
		}

		/// <summary>
		/// The click counts as a cancel only while CanCancel is true. Otherwise a message box
		/// appears and Closed is not raised.
		/// </summary>
		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			if (CanCancel)
			{
				this.OnClosed(DialogResults.Cancel);
			}
			else
			{
				MessageBox.Show("Abbrechen nicht möglich.");
			}
		}
		#endregion
	}
}
