/*
 * Provides one shared do-nothing ICommand that reports itself unavailable for every parameter and
 * throws if executed anyway. It discards every CanExecuteChanged subscription, since its answer
 * never changes. Instance creates the object on first access and returns that same object
 * afterwards.
 */
using System;
using System.Windows.Input;

namespace Galtania.Framework.Windows.MVVM.Commands
{
	/// <summary>
	/// This class implements the null command, i.e. a command which implements <see cref="ICommand"/> but which always returns false and
	/// its methods do nothing.
	/// </summary>
	public class NullCommand : ICommand
	{
		#region Instance

		/// <summary>
		/// The single instance of the null command.
		/// </summary>
		private static NullCommand _Instance;

		/// <summary>
		/// Gets the instance of the null command.
		/// </summary>
		public static NullCommand Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new NullCommand();
				}

				return _Instance;
			}
		}
		#endregion // Instance

		#region ICommand

		/// <inheritdoc/>
		public bool CanExecute(object parameter)
		{
			return false;
		}

		/// <inheritdoc/>
		public event EventHandler CanExecuteChanged
		{
			// Handlers are neither stored nor called, so subscribing keeps no reference to the
			// subscriber.
			add { return; }
			remove { return; }
		}

		/// <inheritdoc/>
		public void Execute(object parameter)
		{
			throw new NotSupportedException("NullCommand cannot be executed.");
		}
		#endregion // ICommand
	}
}
