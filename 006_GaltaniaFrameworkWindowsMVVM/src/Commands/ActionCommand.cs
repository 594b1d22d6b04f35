/*
 * Wraps a delegate as an ICommand whose availability is a single flag rather than a computed
 * check. CanExecute ignores its parameter and reports IsEnabled, and Execute passes the parameter
 * straight to the delegate. Changing IsEnabled raises CanExecuteChanged so bound controls query
 * availability again, while assigning the current value raises nothing. Execute does not consult
 * the flag, so a direct call runs the delegate even while disabled.
 */
using System;
using System.Windows.Input;

namespace Galtania.Framework.Windows.MVVM.Commands
{
	/// <summary>
	/// Implements a command that invokes a method.  The command parameter is passed to the method.
	/// </summary>
	public class ActionCommand : ICommand
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets a value indicating whether the command is enabled.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return _IsEnabled;
			}

			set
			{
				// Only real transitions notify; for example, setting true twice in a row raises
				// the event once.
				if (_IsEnabled != value)
				{
					_IsEnabled = value;
					RaiseCanExecuteChanged();
				}
			}
		}

		/// <summary>
		/// This method raises the CanExecuteChanged event internally.
		/// </summary>
		private void RaiseCanExecuteChanged()
		{
			// Reading the event into a local once keeps the null check and the call on the same
			// delegate instance.
			var handler = CanExecuteChanged;

			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the text that is displayed to the user, which explains the command.
		/// </summary>
		public string DisplayText { get; set; }
		#endregion // Public Properties

		#region Constructor

		/// <summary>
		/// Initialiezs a new instance of the <see cref="ActionCommand"/> class.
		/// The command is disabled by default.
		/// </summary>
		/// <param name="action">
		/// The method to be invoked by the command.
		/// </param>
		public ActionCommand(Action<object> action) : this(action, false)
		{
		}

		/// <summary>
		/// Initialiezs a new instance of the <see cref="ActionCommand"/> class.
		/// </summary>
		/// <param name="action">
		/// The method to be invoked by the command.
		/// </param>
		/// <param name="isEnabled">
		/// A value indicating whether the command is enabled immediately.
		/// </param>
		public ActionCommand(Action<object> action, bool isEnabled) : base()
		{
			// Rejecting null here means Execute can call the delegate without its own null check.
			if (action == null)
			{
				throw new ArgumentNullException("action", "The parameter must not be null.");
			}

			_Action = action;
			// The field is written directly, so construction never raises CanExecuteChanged.
			_IsEnabled = isEnabled;
		}
		#endregion // Constructor

		#region ICommand

		/// <summary>
		/// The action to execute when the command is invoked by the user.
		/// </summary>
		private readonly Action<object> _Action;

		/// <summary>
		/// Is true when the command is enabled.
		/// </summary>
		private bool _IsEnabled;

		/// <inheritdoc/>
		public bool CanExecute(object parameter)
		{
			// The parameter plays no part in availability; only the flag counts.
			return IsEnabled;
		}

		/// <inheritdoc/>
		public event EventHandler CanExecuteChanged;

		/// <inheritdoc/>
		public void Execute(object parameter)
		{
			_Action(parameter);
		}
		#endregion // ICommand
	}
}
