/*
 * Wraps a window around two bindable commands so that OK and Cancel can be vetoed and extended
 * from outside. The buttons use the internal commands. Each internal command checks its CanOK or
 * CanCancel flag and the optional external OKCommand or CancelCommand before it runs. If both
 * allow it, the external command runs and then the window closes with DialogResult true or false.
 * Changes to a flag, or to the external command's CanExecute, are passed on as CanExecuteChanged
 * on the internal command so that bound buttons re-query.
 */
using System.Windows;

namespace Galtania.Silverlight.Extensions.Controls
{

	using Galtania.Framework.Windows.MVVM.Commands;
	using System.Windows.Controls;
	using System.Windows.Input;
	using Telerik.Windows.Controls;

	public class OKCancelWindow : RadWindow
	{

		/// <summary>
		/// Created once per instance and never replaced, so bindings to InternalOKCommand and
		/// InternalCancelCommand stay valid when OKCommand, CancelCommand or the flags change.
		/// </summary>
		private readonly RelayCommand<object> _InternalOKCommand;
		private readonly RelayCommand<object> _InternalCancelCommand;

		public OKCancelWindow() : base()
		{
			this.DefaultStyleKey = typeof(OKCancelWindow);
			// The delegates are instance methods, so each command reads this window's current
			// flags and external commands at the moment it is queried.
			this._InternalOKCommand = new RelayCommand<object>(ExecuteOK, CanExecuteOK);
			this._InternalCancelCommand = new RelayCommand<object>(ExecuteCancel, CanExecuteCancel);
		}

		#region Properties

		/// <summary>
		/// Defaults for this and the following properties: both buttons and the middle content are
		/// visible, and the buttons show the text strings given here until content is set.
		/// </summary>
		public static readonly DependencyProperty OKButtonContentProperty = DependencyProperty.Register("OKButtonContent", typeof(object), typeof(OKCancelWindow), new PropertyMetadata("OK"));
		public object OKButtonContent
		{
			get
			{
				return GetValue(OKButtonContentProperty);
			}
			set
			{
				SetValue(OKButtonContentProperty, value);
			}
		}

		public static readonly DependencyProperty CancelButtonContentProperty = DependencyProperty.Register("CancelButtonContent", typeof(object), typeof(OKCancelWindow), new PropertyMetadata("Abbrechen"));
		public object CancelButtonContent
		{
			get
			{
				return GetValue(CancelButtonContentProperty);
			}
			set
			{
				SetValue(CancelButtonContentProperty, value);
			}
		}

		public static readonly DependencyProperty OKButtonVisibilityProperty = DependencyProperty.Register("OKButtonVisibility", typeof(Visibility), typeof(OKCancelWindow), new PropertyMetadata(Visibility.Visible));
		public Visibility OKButtonVisibility
		{
			get
			{
				return (Visibility)GetValue(OKButtonVisibilityProperty);
			}
			set
			{
				SetValue(OKButtonVisibilityProperty, value);
			}
		}

		public static readonly DependencyProperty CancelButtonVisibilityProperty = DependencyProperty.Register("CancelButtonVisibility", typeof(Visibility), typeof(OKCancelWindow), new PropertyMetadata(Visibility.Visible));
		public Visibility CancelButtonVisibility
		{
			get
			{
				return (Visibility)GetValue(CancelButtonVisibilityProperty);
			}
			set
			{
				SetValue(CancelButtonVisibilityProperty, value);
			}
		}

		public static readonly DependencyProperty MiddleContentProperty = DependencyProperty.Register("MiddleContent", typeof(object), typeof(OKCancelWindow), new PropertyMetadata(null));
		public object MiddleContent
		{
			get
			{
				return GetValue(MiddleContentProperty);
			}
			set
			{
				SetValue(MiddleContentProperty, value);
			}
		}

		public static readonly DependencyProperty MiddleContentVisibilityProperty = DependencyProperty.Register("MiddleContentVisibility", typeof(Visibility), typeof(OKCancelWindow), new PropertyMetadata(Visibility.Visible));
		public Visibility MiddleContentVisibility
		{
			get
			{
				return (Visibility)GetValue(MiddleContentVisibilityProperty);
			}
			set
			{
				SetValue(MiddleContentVisibilityProperty, value);
			}
		}

		/// <summary>
		/// The change callback keeps the internal OK command's enabled state tied to whatever
		/// command is bound here.
		/// </summary>
		public static readonly DependencyProperty OKCommandProperty = DependencyProperty.Register("OKCommand", typeof(ICommand), typeof(OKCancelWindow), new PropertyMetadata(OnOKCommandChanged));
		public ICommand OKCommand
		{
			get
			{
				return (ICommand)GetValue(OKCommandProperty);
			}
			set
			{
				SetValue(OKCommandProperty, value);
			}
		}
		private static void OnOKCommandChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((OKCancelWindow)o).OnOKCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue);
		}
		/// <summary>
		/// Detaching from the old command first means a replaced command no longer triggers
		/// re-queries. The final raise makes bound buttons re-evaluate at once, because the new
		/// command (or null, which means no veto) may differ in CanExecute from the old one.
		/// </summary>
		private void OnOKCommandChanged(ICommand oldValue, ICommand newValue)
		{
			if (oldValue != null)
			{
				oldValue.CanExecuteChanged -= new System.EventHandler(OKCommand_CanExecuteChanged);
			}
			if (newValue != null)
			{
				newValue.CanExecuteChanged += new System.EventHandler(OKCommand_CanExecuteChanged);
			}
			this._InternalOKCommand.RaiseCanExecuteChanged();
		}
		private void OKCommand_CanExecuteChanged(object sender, System.EventArgs e)
		{
			this._InternalOKCommand.RaiseCanExecuteChanged();
		}
		public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register("CancelCommand", typeof(ICommand), typeof(OKCancelWindow), new PropertyMetadata(OnCancelCommandChanged));
		public ICommand CancelCommand
		{
			get
			{
				return (ICommand)GetValue(CancelCommandProperty);
			}
			set
			{
				SetValue(CancelCommandProperty, value);
			}
		}
		private static void OnCancelCommandChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((OKCancelWindow)o).OnCancelCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue);
		}
		private void OnCancelCommandChanged(ICommand oldValue, ICommand newValue)
		{
			if (oldValue != null)
			{
				oldValue.CanExecuteChanged -= new System.EventHandler(CancelCommand_CanExecuteChanged);
			}
			if (newValue != null)
			{
				newValue.CanExecuteChanged += new System.EventHandler(CancelCommand_CanExecuteChanged);
			}
			this._InternalCancelCommand.RaiseCanExecuteChanged();
		}
		private void CancelCommand_CanExecuteChanged(object sender, System.EventArgs e)
		{
			this._InternalCancelCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Defaults to true, so with no OKCommand bound the OK action is always allowed. Setting it
		/// to false disables the internal command through OnCanOKChanged.
		/// </summary>
		public static readonly DependencyProperty CanOKProperty = DependencyProperty.Register("CanOK", typeof(bool), typeof(OKCancelWindow), new PropertyMetadata(true,OnCanOKChanged));
		public bool CanOK
		{
			get
			{
				return (bool)GetValue(CanOKProperty);
			}
			set
			{
				SetValue(CanOKProperty, value);
			}
		}
		private static void OnCanOKChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((OKCancelWindow)o).OnCanOKChanged((bool)e.OldValue, (bool)e.NewValue);
		}
		private void OnCanOKChanged(bool oldValue, bool newValue)
		{
			this._InternalOKCommand.RaiseCanExecuteChanged();
		}

		public static readonly DependencyProperty CanCancelProperty = DependencyProperty.Register("CanCancel", typeof(bool), typeof(OKCancelWindow), new PropertyMetadata(true, OnCanCancelChanged));
		public bool CanCancel
		{
			get
			{
				return (bool)GetValue(CanCancelProperty);
			}
			set
			{
				SetValue(CanCancelProperty, value);
			}
		}
		private static void OnCanCancelChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((OKCancelWindow)o).OnCanCancelChanged((bool)e.OldValue, (bool)e.NewValue);
		}
		private void OnCanCancelChanged(bool oldValue, bool newValue)
		{
			this._InternalCancelCommand.RaiseCanExecuteChanged();
		}


		#endregion

		#region Event hosting methodes

		/// <summary>
		/// Virtual hook that runs after the external OKCommand has executed. An override that skips
		/// the base call leaves the window open.
		/// </summary>
		protected virtual void OnOK()
		{
			this.Close(true);
		}

		protected virtual void OnCancel()
		{
			this.Close(false);
		}
		#endregion

		#region Exposed commands
		public ICommand InternalOKCommand
		{
			get { return this._InternalOKCommand; }
		}
		public ICommand InternalCancelCommand
		{
			get { return this._InternalCancelCommand; }
		}
		#endregion

		#region Private utility methodes
		/// <summary>
		/// Hides the base Close so that DialogResult is always assigned before the window closes.
		/// Callers that close through the base type skip that assignment.
		/// </summary>
		protected new void Close(bool? dialogResult)
		{
			this.DialogResult = dialogResult;
			base.Close();
		}

		/// <summary>
		/// Both conditions must hold, and a null external command counts as allowing. Example:
		/// CanOK true and OKCommand null gives true. CanOK true and OKCommand.CanExecute false
		/// gives false. CanOK false gives false without asking the command.
		/// </summary>
		private bool CanExecuteOK(object parameter)
		{
			return ((CanOK) && ((this.OKCommand == null) || (this.OKCommand.CanExecute(parameter))));
		}
		private bool CanExecuteCancel(object parameter)
		{
			return ((CanCancel) && ((this.CancelCommand == null) || (this.CancelCommand.CanExecute(parameter))));
		}

		/// <summary>
		/// Checks again in case Execute is called directly without a prior CanExecute. The external
		/// command runs before OnOK, so an exception there leaves the window open and DialogResult
		/// unset.
		/// </summary>
		private void ExecuteOK(object parameter)
		{
			if (!CanExecuteOK(parameter))
				return;
			if (this.OKCommand != null)
				this.OKCommand.Execute(parameter);
			this.OnOK();
		}
		private void ExecuteCancel(object parameter)
		{
			if (!CanExecuteCancel(parameter))
				return;
			if (this.CancelCommand != null)
				this.CancelCommand.Execute(parameter);
			this.OnCancel();
		}
		#endregion
	}

}
